/*
 * Reads PlotBuildingFinancing rows through the ALL query text or stored procedures, and updates or
 * deletes one row in dbo.PlotBuildingFinancing after CheckPlotBuildingFinancing has reloaded it.
 * The check re-reads the row by EntryID, demands one row with the same SysRowVersion, then applies
 * the user-rights test. Update and delete both run ValidateBeforePost before the check. Update
 * compares old and new field texts and sends only the changed columns, returning null when nothing
 * changed.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.UI.WebControls;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Queries

        public static async Task<List<Models.PlotBuildingFinancing>> PlotBuildingFinancing()
        {
            return DTO.PlotBuildingFinancing(await Utils.V(Models.PlotBuildingFinancing.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<Models.PlotBuildingFinancing>> PlotBuildingFinancing(int EntryID)
        {
            // Fetches by key through prcPlotBuildingFinancingGetByEntryID, so EntryID 3 sends
            // 'prcPlotBuildingFinancingGetByEntryID 3'.
            return DTO.PlotBuildingFinancing(await Utils.V("prcPlotBuildingFinancingGetByEntryID " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<Models.PlotBuildingFinancing>> PlotBuildingFinancing(string PlotBuildingFK, string FinancingSourceFK)
        {
            int value;
            // Each key must be 'null' in any letter case or an int, else the exception message
            // names the bad parameter. The text is placed unquoted in the call, so 'null' reaches
            // the procedure as SQL NULL.
            if (PlotBuildingFK.ToLower() != "null" && !int.TryParse(PlotBuildingFK, out value))
                throw new Exception("PlotBuildingFK");
            if (FinancingSourceFK.ToLower() != "null" && !int.TryParse(FinancingSourceFK, out value))
                throw new Exception("FinancingSourceFK");
            return DTO.PlotBuildingFinancing(await Utils.V("prcPlotBuildingFinancingGetByFK " + PlotBuildingFK + ", " + FinancingSourceFK));
        }

        public static async Task<List<Models.PlotBuildingFinancing>> PlotBuildingFinancing(string SortExpression, int StartRowIndex, int MaximumRows)
        {
            return DTO.PlotBuildingFinancing(await Utils.V(Models.PlotBuildingFinancing.ALL(SortExpression, StartRowIndex, MaximumRows)));
        }

        public static async Task<List<Models.PlotBuildingFinancing>> PlotBuildingFinancing(string SortExpression, string FilterField, int FilterValue, int StartRowIndex, int MaximumRows)
        {
            // After the ALL text it appends the filter field as a quoted string with single quotes
            // doubled, then the filter value; a null FilterField becomes an empty string.
            return DTO.PlotBuildingFinancing(await Utils.V(Models.PlotBuildingFinancing.ALL(SortExpression, StartRowIndex, MaximumRows) + ", '" + (FilterField ?? "").Replace("'", "''") + "', " + FilterValue.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Returns the stored row, or throws with the message 'PlotBuildingFinancing' when the row
        /// is missing, duplicated or has another SysRowVersion. For an editor other than the
        /// creator, the rights test runs only when prcConfigGetByUserID returns no rows. If the
        /// creator is then returned active and not deleted, no rows from prcUserIsSuperior or an
        /// empty first cell throws.
        /// </summary>
        public static async Task<Models.PlotBuildingFinancing> CheckPlotBuildingFinancing(Models.PlotBuildingFinancing PlotBuildingFinancing)
        {
            // check PlotBuildingFinancing
            List<Models.PlotBuildingFinancing> list = await CRUD.PlotBuildingFinancing(PlotBuildingFinancing.EntryID);
            if (list == null || list.Count != 1)
                throw new Exception("PlotBuildingFinancing");
            Models.PlotBuildingFinancing item = list[0];
            if (item.SysRowVersion != PlotBuildingFinancing.SysRowVersion)
                throw new Exception("PlotBuildingFinancing");
            if ((PlotBuildingFinancing.UpdatedBy.HasValue && item.CreatedBy.HasValue) && (item.CreatedBy.Value != PlotBuildingFinancing.UpdatedBy.Value))
            {
                List<Models.Config> Config = await DTO.Config("prcConfigGetByUserID " + PlotBuildingFinancing.UpdatedBy.Value.ToString() + "");
                if (Config == null || Config.Count == 0)
                {
                    // The session ID goes through SingleQuotesExceptNull; a missing session value
                    // becomes 'NULL' before that call.
                    List<Models.UserData> UserData = await DTO.UserData("prcUserDataGet " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", " + item.CreatedBy.Value.ToString() + ", " + 1.ToString() + ", " + 1.ToString());
                    if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync("prcUserIsSuperior " + PlotBuildingFinancing.UpdatedBy.Value.ToString() + ", " + item.CreatedBy.Value.ToString() + "", false, "", "");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "")
                            throw new Exception("v");
                    }
                }
            }

            return item;
        }

        #endregion

        #region Actions

        // UpdateByEntryID
        public static async Task<List<Models.PlotBuildingFinancing>> UpdatePlotBuildingFinancing(Models.PlotBuildingFinancing PlotBuildingFinancing)
        {
            // Validation runs before the concurrency and rights check, and both run before any SQL
            // is built.
            await BusinessLogic.ValidateBeforePost(PlotBuildingFinancing, Utils.CrudAction.Edit);

            // UPDATE
            string SET = "";
            string CONDITION = "";
            Models.PlotBuildingFinancing OLD = null;

            string OLDValue = "";
            string NEWValue = "";
            OLD = await CRUD.CheckPlotBuildingFinancing(PlotBuildingFinancing);

            // The key goes into CONDITION as ' AND [EntryID]=' plus its converted text; the
            // leading ' AND ' is removed at the end.
            NEWValue = Utils.valNull(PlotBuildingFinancing.EntryID.ToString(CultureInfo.InvariantCulture), true);
            CONDITION = CONDITION + " AND [EntryID]=" + NEWValue;

            // Each column is added to SET only when its old and new converted texts differ, so
            // unchanged columns stay out of the UPDATE.
            OLDValue = Utils.valNull(OLD.PlotBuildingFK.ToString(CultureInfo.InvariantCulture), true);
            NEWValue = Utils.valNull(PlotBuildingFinancing.PlotBuildingFK.ToString(CultureInfo.InvariantCulture), true);
            if (OLDValue != NEWValue)
                SET = SET + ", [PlotBuildingFK] = " + NEWValue;

            OLDValue = Utils.valNull(OLD.FinancingSourceFK.ToString(CultureInfo.InvariantCulture), true);
            NEWValue = Utils.valNull(PlotBuildingFinancing.FinancingSourceFK.ToString(CultureInfo.InvariantCulture), true);
            if (OLDValue != NEWValue)
                SET = SET + ", [FinancingSourceFK] = " + NEWValue;

            OLDValue = Utils.valNull(OLD.Amount.ToString(CultureInfo.InvariantCulture), true);
            NEWValue = Utils.valNull(PlotBuildingFinancing.Amount.ToString(CultureInfo.InvariantCulture), true);
            if (OLDValue != NEWValue)
                SET = SET + ", [Amount] = " + NEWValue;

            OLDValue = Utils.valNull(Utils.ToDateString(OLD.AvailabilityDate));
            NEWValue = Utils.valNull(Utils.ToDateString(PlotBuildingFinancing.AvailabilityDate));
            if (OLDValue != NEWValue)
                SET = SET + ", [AvailabilityDate] = " + NEWValue;

            OLDValue = Utils.valNull(OLD.IsFinancingConfirmed.ToString(CultureInfo.InvariantCulture), true);
            NEWValue = Utils.valNull(PlotBuildingFinancing.IsFinancingConfirmed.ToString(CultureInfo.InvariantCulture), true);
            if (OLDValue != NEWValue)
                SET = SET + ", [IsFinancingConfirmed] = " + NEWValue;

            OLDValue = Utils.valNull(OLD.UpdatedBy.ToString(), true);
            NEWValue = Utils.valNull(PlotBuildingFinancing.UpdatedBy.ToString(), true);
            if (OLDValue != NEWValue)
                SET = SET + ", [UpdatedBy] = " + NEWValue;

            // UpdatedOn counts as a field, so a new timestamp alone makes SET non-empty.
            OLDValue = Utils.valNull(Utils.ToDateString(OLD.UpdatedOn));
            NEWValue = Utils.valNull(Utils.ToDateString(PlotBuildingFinancing.UpdatedOn));
            if (OLDValue != NEWValue)
                SET = SET + ", [UpdatedOn] = " + NEWValue;

            OLDValue = Utils.valNull(OLD.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            NEWValue = Utils.valNull(PlotBuildingFinancing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (OLDValue != NEWValue)
                SET = SET + ", [IsDeleted] = " + NEWValue;

            // When nothing differs, no UPDATE is sent and null is returned instead of a list.
            if (SET == "")
                return null;

            // Substring(2) drops the leading ', ' from SET and Substring(5) the ' AND ' from
            // CONDITION; any '=NULL' in the condition becomes ' IS NULL'.
            return DTO.PlotBuildingFinancing(await Utils.K("[dbo].[PlotBuildingFinancing]", SET.Substring(2), CONDITION.Substring(5).Replace("=NULL", " IS NULL")));
        }

        // DeleteByEntryID
        public static async Task<int> DeletePlotBuildingFinancing(Models.PlotBuildingFinancing PlotBuildingFinancing)
        {
            // Holds the count from Utils.M, which is returned unchanged.
            int a = 0;

            await BusinessLogic.ValidateBeforePost(PlotBuildingFinancing, Utils.CrudAction.Delete);

            string CONDITION = "";
            Models.PlotBuildingFinancing OLD = null;

            // Called for its exceptions: a missing row, a version mismatch or a refused rights
            // test stops the delete before Utils.M.
            OLD = await CRUD.CheckPlotBuildingFinancing(PlotBuildingFinancing);

            string EntryID = PlotBuildingFinancing.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(EntryID))
                EntryID = "NULL";
            // For EntryID 8 the condition passed on is '[EntryID]=8'.
            CONDITION = CONDITION + " AND [EntryID]=" + EntryID;
            a = await Utils.M("[dbo].[PlotBuildingFinancing]", CONDITION.Substring(5).Replace("=NULL", " IS NULL"));
            return a;
        }

        #endregion
    } // CRUD
}
