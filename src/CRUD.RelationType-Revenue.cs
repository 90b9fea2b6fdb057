/*
 * Reads RelationType rows with an ordering suffix, and creates, edits, deletes and reads Revenue
 * rows through SQL text built for the Utils helpers. Create sends the full field lists plus a
 * match on AgencyCode and RevenueCode. Edit and Delete first call VerifyRevenue, which loads the
 * stored row, checks SysRowVersion and cross-user edit rights, and throws to stop the write. Edit
 * then sends only the columns whose text differs from the stored row.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<RelationType>> RelationType(string filter, int pageNumber, int pageSize, string orderBy)
        {
            // orderBy must pass IsFilterCondition before it is appended to the paged ALL query.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.RelationType.ALL(filter, pageNumber, pageSize) + orderBy);
            return DTO.RelationType(dr);
        }
        public static async Task<List<Revenue>> Revenue(Revenue pRevenue)
        {
            await BusinessLogic.ValidateBeforePost(pRevenue, Utils.CrudAction.Create);
            // SETs holds assignments, Nlv the column names and Plv the values. Despite its name,
            // VALUESs collects the WHERE conditions, and only AgencyCode and RevenueCode are added
            // to it.
            string SETs = "", VALUESs = "", Plv="", Nlv="";
            string Plv1 = Utils.valNull(pRevenue.RevenueName); SETs += ", [RevenueName]=" + Plv1;
            Nlv = Nlv + ", [RevenueName]"; Plv = Plv + ", " + Plv1;
            
            Plv1 = Utils.valNull(pRevenue.AgencyCode.ToString(CultureInfo.InvariantCulture), true); VALUESs += " AND [AgencyCode]=" + Plv1; SETs += ", [AgencyCode]=" + Plv1;
            Nlv = Nlv + ", [AgencyCode]"; Plv = Plv + ", " + Plv1;

            Plv1 = Utils.valNull(pRevenue.RevenueCode); VALUESs += " AND [RevenueCode]=" + Plv1; SETs += ", [RevenueCode]=" + Plv1;
            Nlv = Nlv + ", [RevenueCode]"; Plv = Plv + ", " + Plv1;
            
            Plv1 = Utils.valNull(pRevenue.AltCode); SETs += ", [AltCode]=" + Plv1;
            Nlv = Nlv + ", [AltCode]"; Plv = Plv + ", " + Plv1;
             
            Plv1 = Utils.valNull(pRevenue.AccountChartFK.ToString(CultureInfo.InvariantCulture), true); SETs += ", [AccountChartFK]=" + Plv1;
            Nlv = Nlv + ", [AccountChartFK]"; Plv = Plv + ", " + Plv1;

            Plv1 = Utils.valNull(pRevenue.CreatedBy.ToString(), true);
            SETs = SETs + ", [CreatedBy]=" + Plv1;
            Nlv = Nlv + ", [CreatedBy]"; Plv = Plv + ", " + Plv1;

            Plv1 = Utils.valNull(Utils.ToDateString(pRevenue.CreatedOn));
            SETs = SETs + ", [CreatedOn]=" + Plv1;
            Nlv = Nlv + ", [CreatedOn]"; Plv = Plv + ", " + Plv1;
            // UpdatedBy and UpdatedOn are always NULL and IsDeleted is always 0 on create,
            // whatever pRevenue holds.
            Plv1 = "NULL";
            SETs = SETs + ", [UpdatedBy]=" + Plv1;
            Nlv = Nlv + ", [UpdatedBy]"; Plv = Plv + ", " + Plv1;
            Plv1 = "NULL";
            SETs = SETs + ", [UpdatedOn]=" + Plv1;
            Nlv = Nlv + ", [UpdatedOn]"; Plv = Plv + ", " + Plv1;
            Plv1 = "0";
            SETs = SETs + ", [IsDeleted]=" + Plv1;
            Nlv = Nlv + ", [IsDeleted]"; Plv = Plv + ", " + Plv1;
            // The arguments go to Utils.I in the order names, values, SET list, WHERE text; the
            // Replace turns every '' pair in the WHERE text into NULL.
            System.Data.SqlClient.SqlDataReader dr = await Utils.I("Revenue", Nlv.Substring(2), Plv.Substring(2), SETs.Substring(2), VALUESs.Substring(5).Replace("''","NULL")); // Database INSERT, AddNew
            return DTO.Revenue(dr);
        }
        public static async Task<List<Revenue>> RevenueEdit(Revenue pRevenue)
        {
            // Business validation runs before VerifyRevenue, so its errors come first.
            await BusinessLogic.ValidateBeforePost(pRevenue, Utils.CrudAction.Edit);
            string SETs = "", REFERENCEs = "";
            string value1, value2;
            Revenue pRevenue2 = await VerifyRevenue(pRevenue);
            //----------value1 is coming from screen, value2 is from database
            value1 = Utils.valNull(pRevenue.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID only forms the WHERE condition and is never compared or updated.
            REFERENCEs += " AND [EntryID]=" + value1;
             
            value1 = Utils.valNull(pRevenue.RevenueName); value2 = Utils.valNull(pRevenue2.RevenueName);
            if (value1 != value2) SETs = SETs + ", [RevenueName]=" + value1;
            
            value1 = Utils.valNull(pRevenue.AgencyCode.ToString(CultureInfo.InvariantCulture), true); value2 = Utils.valNull(pRevenue2.AgencyCode.ToString(CultureInfo.InvariantCulture), true);
            if (value1 != value2) SETs = SETs + ", [AgencyCode]=" + value1;
            
            value1 = Utils.valNull(pRevenue.RevenueCode); value2 = Utils.valNull(pRevenue2.RevenueCode);
            if (value1 != value2) SETs = SETs + ", [RevenueCode]=" + value1;
            
            value1 = Utils.valNull(pRevenue.AltCode); value2 = Utils.valNull(pRevenue2.AltCode);
            if (value1 != value2) SETs = SETs + ", [AltCode]=" + value1;
            
            value1 = Utils.valNull(pRevenue.AccountChartFK.ToString(CultureInfo.InvariantCulture), true); value2 = Utils.valNull(pRevenue2.AccountChartFK.ToString(CultureInfo.InvariantCulture), true);
            if (value1 != value2) SETs = SETs + ", [AccountChartFK]=" + value1;
            
            value1 = Utils.valNull(pRevenue.UpdatedBy.ToString(), true); value2 = Utils.valNull(pRevenue2.UpdatedBy.ToString(), true);
            if (value1 != value2) SETs = SETs + ", [UpdatedBy]=" + value1;
            
            // Dates are compared as their Utils.ToDateString text, so values that render the same
            // count as unchanged.
            value1 = Utils.valNull(Utils.ToDateString(pRevenue.UpdatedOn)); value2 = Utils.valNull(Utils.ToDateString(pRevenue2.UpdatedOn));
            if (value1 != value2) SETs = SETs + ", [UpdatedOn]=" + value1;
            
            value1 = Utils.valNull(pRevenue.IsDeleted.ToString(CultureInfo.InvariantCulture), true); value2 = Utils.valNull(pRevenue2.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (value1 != value2) SETs = SETs + ", [IsDeleted]=" + value1;
             
            // With no differing field, nothing is sent to the database and null is returned.
            if (SETs == "")
            {
                return null;
            }
            else
            {
                // The Replace turns every '' pair in the WHERE text into NULL before Utils.K runs
                // the update.
                System.Data.SqlClient.SqlDataReader dr = await Utils.K("Revenue", SETs.Substring(2), REFERENCEs.Substring(5).Replace("''", "NULL")); // Database UPDATE, Save
                return DTO.Revenue(dr);
            }
        }
        public static async Task<int> RevenueDelete(Revenue pRevenue)
        {
            await BusinessLogic.ValidateBeforePost(pRevenue, Utils.CrudAction.Delete);
            string REFERENCEs = "", ID="";
            // Called only for its checks; delete needs no stored values.
            await VerifyRevenue(pRevenue);
            ID = pRevenue.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(ID)) { ID = "NULL"; }
            REFERENCEs += " AND [EntryID]=" + ID;
            // Returns the integer from Utils.M for the single EntryID condition.
            int retVal=await Utils.M("Revenue", REFERENCEs.Substring(5).Replace("''", "NULL"));
            return retVal;
        }
        /// <summary>
        /// Throws unless exactly one row exists for the EntryID and its SysRowVersion matches. The
        /// permission checks only run when UpdatedBy and the stored CreatedBy are both set and
        /// differ.
        /// </summary>
        private static async Task<Revenue> VerifyRevenue(Revenue pRevenue)
        {
            List<Revenue> recs = await Revenue(pRevenue.EntryID);
            if (recs == null || recs.Count != 1) throw new System.Exception(global::A.OTWB.B(1492669));
            Revenue current = recs[0];
            if (current.SysRowVersion != pRevenue.SysRowVersion) throw new System.Exception(global::A.OTWB.B(1492740));
            if (pRevenue.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != pRevenue.UpdatedBy.Value)
            {
                // Any Config row for the updater ends the check early and returns the stored row.
                List<Config> configs = await DTO.Config(global::A.OTWB.B(14533) + pRevenue.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (configs != null && configs.Count > 0)
                {
                    return current;
                }
                // The session user and session id fall back to "NULL" when absent. The creator
                // must be found, active and not deleted for the permission query to run; otherwise
                // the row is returned.
                List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, "NULL") + global::A.OTWB.B(393186) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // The query receives the updater id and then the creator id. A null table, no
                    // rows, or "0" in the first cell throws.
                    DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + pRevenue.UpdatedBy.Value.ToString() + ", " + current.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new System.Exception(global::A.OTWB.B(1492988));
                    }
                }
            }
            return current;
        }
        public static async Task<List<Revenue>> Revenue()
        {
            // Returns only the first page, using the default page number and size.
            System.Data.SqlClient.SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.Revenue.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.Revenue(dr);
        }
        public static async Task<List<Revenue>> Revenue(int EntryID)
        {
            // May return any number of rows; VerifyRevenue requires exactly one.
            System.Data.SqlClient.SqlDataReader dr = await Utils.V("SELECT * FROM dbo.Revenue WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.Revenue(dr);
        }
    }
}
