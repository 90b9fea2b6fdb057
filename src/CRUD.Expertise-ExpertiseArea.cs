/*
 * Lists, creates, updates and deletes ExpertiseArea rows, and provides one filtered Expertise
 * listing, for the partial CRUD class. Create, Update and Delete each start with
 * BusinessLogic.ValidateBeforePost for their action. Update and Delete then call the private
 * ExpertiseArea(ExpertiseArea) check, which reloads the stored row by EntryID and throws when it
 * is missing, stale or fails the creator check. Update compares the incoming values with that
 * stored copy so that only changed columns reach Utils.K, while Create sends every column through
 * Utils.I. Each read returns the reader mapped by DTO.ExpertiseArea or DTO.Expertise.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// pWhere is appended as-is after the listing query, so it must pass IsFilterCondition
        /// first.
        /// </summary>
        public static async Task<List<Expertise>> Expertise(string sortBy, int pPage, int pPageSize, string pWhere = "")
        {
            if (!IsFilterCondition(pWhere)) throw new Exception("Invalid filter");
            SqlDataReader rdr = await V(ErpWeb.Services.Models.Expertise.ALL(sortBy, pPage, pPageSize) + pWhere);
            List<Expertise> ls = DTO.Expertise(rdr);
            return ls;
        }
        public static async Task<List<ExpertiseArea>> ExpertiseArea()
        {
            SqlDataReader rdr = await V(ErpWeb.Services.Models.ExpertiseArea.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            List<ExpertiseArea> ls = DTO.ExpertiseArea(rdr);
            return ls;
        }
        public static async Task<List<ExpertiseArea>> ExpertiseArea(string sortBy, int pPage, int pPageSize)
        {
            SqlDataReader rdr = await V(ErpWeb.Services.Models.ExpertiseArea.ALL(sortBy, pPage, pPageSize));
            List<ExpertiseArea> ls = DTO.ExpertiseArea(rdr);
            return ls;
        }
        /// <summary>
        /// A call written as ExpertiseArea() binds to the parameterless listing, not to this
        /// overload. Only an explicit int argument selects this ByID form.
        /// </summary>
        public static async Task<List<ExpertiseArea>> ExpertiseArea(int EntryID = 0)
        {
            SqlDataReader rdr = await V("exec pExpertiseArea_ByID " + EntryID.ToString(CultureInfo.InvariantCulture));
            List<ExpertiseArea> ls = DTO.ExpertiseArea(rdr);
            return ls;
        }
        public static async Task<List<ExpertiseArea>> ExpertiseArea(string sReportGroup = "")
        {
            // The 150-character limit does not apply to the literal "null" in any casing; that
            // text is passed on through SingleQuotesExceptNull.
            if ((sReportGroup.ToLower() != "null") && (sReportGroup.Length > 150))
                throw new Exception("Parameter too large. Raise support ticket.");

            SqlDataReader rdr = await V("exec pExpertiseArea_ByReportGroup " + SingleQuotesExceptNull(sReportGroup));
            List<ExpertiseArea> ls = DTO.ExpertiseArea(rdr);
            return ls;
        }
        public static async Task<List<ExpertiseArea>> CreateExpertiseArea(ExpertiseArea pr)
        {
            await BusinessLogic.ValidateBeforePost(pr, CrudAction.Create);
            // Four accumulators grow in step. sColList holds the column names, sValList the
            // values, sSetList the column = value pairs, and Debug only the name pair. Each entry
            // begins with a separator, which is stripped before the call.
            string Debug = "";
            string sColList = "";
            string sValList = "";
            string s;
            string sSetList = "";
            s = valNull(pr.ExpertiseAreaName);
            sColList += ",[ExpertiseAreaName]";
            sValList += "," + s;
            sSetList += ",[ExpertiseAreaName] = " + s;
            Debug += ", [ExpertiseAreaName] = " + s;

            s = valNull(pr.ParentFK.ToString(), true);
            sColList += ",[ParentFK]";
            sValList += "," + s;
            sSetList += ",[ParentFK] = " + s;

            s = valNull(pr.CreatedBy.ToString(), true);
            sColList += ",[CreatedBy]";
            sValList += "," + s;
            sSetList += ",[CreatedBy] = " + s;

            s = valNull(ToDateString(pr.CreatedOn));
            sColList += ",[CreatedOn]";
            sValList += "," + s;
            sSetList += ",[CreatedOn] = " + s;

            // On creation UpdatedBy and UpdatedOn are forced to null and IsDeleted to 0, whatever
            // the entity carries.
            s = "null";
            sColList += ",[UpdatedBy]";
            sValList += "," + s;
            sSetList += ",[UpdatedBy] = " + s;

            s = "null";
            sColList += ",[UpdatedOn]";
            sValList += "," + s;
            sSetList += ",[UpdatedOn] = " + s;

            s = "0";
            sColList += ",[IsDeleted]";
            sValList += "," + s;
            sSetList += ",[IsDeleted] = " + s;


            // Substring(1) removes the leading comma of each list, and Substring(2) removes the
            // leading ", " of Debug. For example, the column list becomes
            // "[ExpertiseAreaName],[ParentFK],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[IsDeleted]".
            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.I("ExpertiseArea", sColList.Substring(1), sValList.Substring(1), sSetList.Substring(1), Debug.Substring(2).Replace("pr.", "@pr."));
            List<ExpertiseArea> ls = DTO.ExpertiseArea(rdr);
            return ls;
        }
        public static async Task<List<ExpertiseArea>> UpdateExpertiseArea(ExpertiseArea pr)
        {
            await BusinessLogic.ValidateBeforePost(pr, CrudAction.Edit);
            string Debug = "";
            string sValList = "";
            string s;
            string s1;
            // prOld is the stored row returned by the check. A stale SysRowVersion or a failed
            // creator check throws here, before any comparison.
            ExpertiseArea prOld = await ExpertiseArea(pr);

            // In this method sValList carries only the EntryID selector, while Debug collects the
            // changed SET pairs.
            string tmpPKID = valNull(pr.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sValList += ",[EntryID] = " + tmpPKID;
            
            s = valNull(pr.ExpertiseAreaName);
            s1 = valNull(prOld.ExpertiseAreaName);
            // Each field is added only when it differs from prOld. CreatedBy and CreatedOn are
            // never compared.
            if ((s != s1)) Debug += ",[ExpertiseAreaName] = " + s;

            s = valNull(pr.ParentFK.ToString(), true);
            s1 = valNull(prOld.ParentFK.ToString(), true);
            if ((s != s1)) Debug += ",[ParentFK] = " + s;

            s = valNull(pr.UpdatedBy.ToString(), true);
            s1 = valNull(prOld.UpdatedBy.ToString(), true);
            if ((s != s1)) Debug += ",[UpdatedBy] = " + s;

            s = valNull(ToDateString(pr.UpdatedOn));
            s1 = valNull(ToDateString(prOld.UpdatedOn));
            if ((s != s1)) Debug += ",[UpdatedOn] = " + s;

            s = valNull(pr.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            s1 = valNull(prOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if ((s != s1)) Debug += ",[IsDeleted] = " + s;

            // When no field changed, Utils.K is not called and the result is null rather than an
            // empty list.
            if ((Debug == ""))
                return null;

            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.K("ExpertiseArea", Debug.Substring(1), sValList.Substring(1).Replace("pr.", "@pr."));
            List<ExpertiseArea> ls = DTO.ExpertiseArea(rdr);
            return ls;
        }
        public static async Task<int> DeleteExpertiseArea(ExpertiseArea pr)
        {
            await BusinessLogic.ValidateBeforePost(pr, CrudAction.Delete);
            string sValList = "";
            // prOld is not used. The call is made for the exceptions it raises on a missing, stale
            // or refused row.
            ExpertiseArea prOld = await ExpertiseArea(pr);
            string tmpPKID = pr.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(tmpPKID))
                tmpPKID = "null";
            sValList += ",[EntryID] = " + tmpPKID;

            return await ErpWeb.Services.MyCode.Utils.M("ExpertiseArea", sValList.Substring(1).Replace("pr.", "@pr."));
        }
        /// <summary>
        /// This lookup is private and takes the whole entity. The ByID overload it calls must
        /// return exactly one row.
        /// </summary>
        private static async Task<ExpertiseArea> ExpertiseArea(ExpertiseArea entry)
        {
            List<ExpertiseArea> entries = await ExpertiseArea(entry.EntryID);

            ExpertiseArea r;
            if ((entries == null) || (entries.Count != 1))
                throw new Exception("oObj Not Found");

            r = entries[0];
           
            // A differing SysRowVersion means the row was saved again after the caller read it, so
            // the change is refused.
            if (r.SysRowVersion != entry.SysRowVersion)
                throw new Exception("Updated by another user.  Refresh & Recheck before posting.");

            // The creator check applies only when both ids are set and they differ.
            if (((entry.UpdatedBy != null) && (r.CreatedBy != null)))
            {
                if ((r.CreatedBy.Value != entry.UpdatedBy.Value))
                {
                    List<Config> cfg = await DTO.Config("Role IN(SELECT roleid FROM UserRole WHERE UserID = " + entry.UpdatedBy.Value.ToString() + ")");
                    // If any Config row exists for the updating user's roles, the remaining checks
                    // are skipped and the stored row is returned.
                    if ((cfg == null || cfg.Count == 0))
                    {
                        List<UserData> ud = await DTO.UserData("SELECT RoleName = '" + GetSessionValue(Sessions.UserEntryID, "null") + "',username,email,isactive,isdeleted,UserID FROM aspnetusers AS au LEFT JOIN erp_Users AS eu ON au.username = eu.UserName WHERE UPPER(au.UserID) = UPPER('" + GetSessionValue(Sessions.SessionID, "null") + "') AND UPPER(" + r.CreatedBy.Value.ToString() + ") = UPPER('" + 1.ToString() + "') AND 1 = " + 1.ToString());
                        // When the user query returns nothing, or the user is inactive or deleted,
                        // no site check is made and the row is returned.
                        if ((ud != null) && (ud.Count > 0) && (ud[0].IsActive == true) && (ud[0].IsDeleted == false))
                        {
                            DataTable dt = await GetDTAsync("SELECT TOP 1 RoleName FROM EMS_DBAdmin.dbo.erp_Sites AS S INNER JOIN EMS_DBAdmin.dbo.erp_SitesUsers AS SU on S.SiteNo = SU.SiteNo INNER JOIN EMS_DBAdmin.dbo.RoleSite AS CRS ON S.SiteModel = CRS.SiteModel INNER JOIN  dbo.AspNetRoles AS RS ON CRS.RoleID = Rs.Id JOIN ExpertiseArea AS V ON S.SiteNo = V.CreatedBy WHERE UPPER(V.EntryID) = UPPER('" + entry.UpdatedBy.Value.ToString() + "," + r.CreatedBy.Value.ToString() + "') AND S.IsActive = 1 AND S.IsDeleted = 0", false, "", "");
                            // A null table, no rows, or a first cell of "0" throws the ownership
                            // message.
                            if ((dt == null) || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                                throw new Exception("You can only modify records pertaining to you or your store.");

                            dt = null;
                        }

                        ud = null;
                    }

                    cfg = null;
                }
            }

            return r;
        }
    }
}
