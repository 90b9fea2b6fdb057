/*
 * Reads plot ownership by relatives, and creates, edits and deletes rental rates. The four
 * PlotOwnershipByRelatives overloads assemble a query string for V, each checking the part it
 * adds: integer-or-exempt arguments, a column name, or an order clause. Every rental-rate write
 * starts with BusinessLogic.ValidateBeforePost. Edit and delete then call
 * CheckRentalRateBeforeUpdate, which reloads the row through the parameterized RentalRate lookup
 * and enforces the row-version and owner rules.
 */
using A;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Net.Http;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Both arguments must either lower-case to the exempt value OTWB.B(1525) or parse as
        /// integers, otherwise an exception is thrown; a null argument throws at ToLower. The
        /// checked texts are then joined with two fixed fragments.
        /// </summary>
        public static async Task<List<PlotOwnershipByRelatives>> PlotOwnershipByRelatives(string plotOwnershipID, string rentalRateDate)
        {
            int parsedValue;
            if (plotOwnershipID.ToLower() != OTWB.B(1525) && !int.TryParse(plotOwnershipID, out parsedValue)) throw new Exception(OTWB.B(2010890));
            if (rentalRateDate.ToLower() != OTWB.B(1525) && !int.TryParse(rentalRateDate, out parsedValue)) throw new Exception(OTWB.B(2008696));
            var dr = await Utils.V(string.Concat(OTWB.B(2237823), plotOwnershipID, OTWB.B(2008106), rentalRateDate));
            return DTO.PlotOwnershipByRelatives(dr);
        }
        /// <summary>
        /// Returns one page for filter, with no extra clause after the ALL query.
        /// </summary>
        public static async Task<List<PlotOwnershipByRelatives>> PlotOwnershipByRelatives(string filter, int pageNumber, int rowsPerPage)
        {
            var dr = await Utils.V(ErpWeb.Services.Models.PlotOwnershipByRelatives.ALL(filter, pageNumber, rowsPerPage));
            return DTO.PlotOwnershipByRelatives(dr);
        }
        /// <summary>
        /// sortColumn must pass IsColumnName before it is appended; sortIndex follows it, formatted
        /// with the invariant culture.
        /// </summary>
        public static async Task<List<PlotOwnershipByRelatives>> PlotOwnershipByRelatives(string filter, string sortColumn, int sortIndex, int pageNumber, int rowsPerPage)
        {
            if (!IsColumnName(sortColumn)) throw new ArgumentException("Invalid column name.", nameof(sortColumn));
            var dr = await Utils.V(ErpWeb.Services.Models.PlotOwnershipByRelatives.ALL(filter, pageNumber, rowsPerPage) + OTWB.B(1493668) + sortColumn + OTWB.B(1493675) + sortIndex.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.PlotOwnershipByRelatives(dr);
        }
        /// <summary>
        /// strOrderBy is appended directly after the ALL query, so it must pass IsOrderByClause
        /// first; a failure raises an ArgumentException naming the parameter.
        /// </summary>
        public static async Task<List<PlotOwnershipByRelatives>> PlotOwnershipByRelatives(string filter, int pageNumber, int rowsPerPage, string strOrderBy)
        {
            if (!IsOrderByClause(strOrderBy)) throw new ArgumentException("Invalid order clause.", nameof(strOrderBy));
            var dr = await Utils.V(ErpWeb.Services.Models.PlotOwnershipByRelatives.ALL(filter, pageNumber, rowsPerPage) + strOrderBy);
            return DTO.PlotOwnershipByRelatives(dr);
        }
        /// <summary>
        /// Creates a rental rate from plotOwnership, which is a RentalRate. columns, newFR and
        /// updateFlagR grow one fragment per column. newF carries only RentalRateName and becomes
        /// the clause passed last to I.
        /// </summary>
        public static async Task<List<RentalRate>> CreateRentalRate(RentalRate plotOwnership)
        {
            await BusinessLogic.ValidateBeforePost(plotOwnership, Utils.CrudAction.Create);

            string columns = "";
            string valueF = "";
            string updateFlagR = "";
            string newF = "";
            string newFR = "";
            valueF = Utils.valNull(plotOwnership.RentalRateName);
            newF = newF + OTWB.B(2237987) + valueF;
            newFR = newFR + OTWB.B(2226) + valueF;
            columns += OTWB.B(2238032);
            updateFlagR = updateFlagR + OTWB.B(2238065) + valueF;
            valueF = Utils.valNull(plotOwnership.CreatedBy.ToString(), true);
            newFR = newFR + OTWB.B(2226) + valueF;
            columns += OTWB.B(1492285);
            updateFlagR = updateFlagR + OTWB.B(1492308) + valueF;
            valueF = Utils.valNull(Utils.ToDateString(plotOwnership.CreatedOn));
            newFR = newFR + OTWB.B(2226) + valueF;
            columns += OTWB.B(1492337);
            updateFlagR = updateFlagR + OTWB.B(1492360) + valueF;
            // The last three columns take fixed values rather than fields of the argument, using
            // the assignment fragments that the edit path uses for UpdatedBy, UpdatedOn and
            // IsDeleted.
            valueF = OTWB.B(1525);
            newFR = newFR + OTWB.B(2226) + valueF;
            columns += OTWB.B(1492389);
            updateFlagR = updateFlagR + OTWB.B(1492412) + valueF;
            valueF = OTWB.B(1525);
            newFR = newFR + OTWB.B(2226) + valueF;
            columns += OTWB.B(1492441);
            updateFlagR = updateFlagR + OTWB.B(1492464) + valueF;
            valueF = OTWB.B(1534);
            newFR = newFR + OTWB.B(2226) + valueF;
            columns += OTWB.B(1492493);
            updateFlagR = updateFlagR + OTWB.B(1492516) + valueF;
            // Substring(2) drops the leading part of the first fragment in each list, and
            // Substring(5) a longer prefix from newF, so fragment prefixes must keep those
            // lengths.
            var dr = await Utils.I(OTWB.B(2238104), columns.Substring(2), newFR.Substring(2), updateFlagR.Substring(2), newF.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.RentalRate(dr);

        }
        /// <summary>
        /// Compares RentalRateName, UpdatedBy, UpdatedOn and IsDeleted with the stored row and
        /// collects assignments only where the formatted values differ; the argument's value is the
        /// one written.
        /// </summary>
        public static async Task<List<RentalRate>> EditRentalRate(RentalRate plotOwnership)
        {
            await BusinessLogic.ValidateBeforePost(plotOwnership, Utils.CrudAction.Edit);
            string updateFlag = "";
            string newFR = "";
            string valueF = "";
            string valueFR = "";
            var oldPlotOwnership = await CheckRentalRateBeforeUpdate(plotOwnership);
            var oldData = oldPlotOwnership;
            oldPlotOwnership = null;
            valueF = Utils.valNull(plotOwnership.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            newFR = newFR + OTWB.B(1492638) + valueF;
            valueF = Utils.valNull(plotOwnership.RentalRateName);
            valueFR = Utils.valNull(oldData.RentalRateName);
            if (valueF != valueFR) updateFlag += OTWB.B(2238065) + valueF;
            valueF = Utils.valNull(plotOwnership.UpdatedBy.ToString(), true);
            valueFR = Utils.valNull(oldData.UpdatedBy.ToString(), true);
            if (valueF != valueFR) updateFlag += OTWB.B(1492412) + valueF;
            valueF = Utils.valNull(Utils.ToDateString(plotOwnership.UpdatedOn));
            valueFR = Utils.valNull(Utils.ToDateString(oldData.UpdatedOn));
            if (valueF != valueFR) updateFlag += OTWB.B(1492464) + valueF;
            valueF = Utils.valNull(plotOwnership.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            valueFR = Utils.valNull(oldData.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (valueF != valueFR) updateFlag += OTWB.B(1492516) + valueF;
            // With no differences K is not called and null comes back; a change to RentalRateName
            // alone yields one assignment.
            if (updateFlag == "")
            {
                return null;
            }
            else
            {
                var dr = await Utils.K(OTWB.B(2238104), updateFlag.Substring(2), newFR.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
                return DTO.RentalRate(dr);
            }

        }

        /// <summary>
        /// Runs the same validation and stored-row checks as an edit, then passes only the EntryID
        /// clause to M and returns its integer. The checks throw before M when the row is missing,
        /// stale, or fails the owner rule.
        /// </summary>
        public static async Task<int> DeleteRentalRate(RentalRate plotOwnership)
        {
            await BusinessLogic.ValidateBeforePost(plotOwnership, Utils.CrudAction.Delete);

            string updateFlag = "";
            string valueF = "";
            var oldPlotOwnership = await CheckRentalRateBeforeUpdate(plotOwnership);
            var oldData = oldPlotOwnership;
            oldPlotOwnership = null;
            valueF = plotOwnership.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(valueF)) valueF = OTWB.B(1525);
            updateFlag = updateFlag + OTWB.B(1492638) + valueF;

            return await Utils.M(OTWB.B(2238104), updateFlag.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
        }

        /// <summary>
        /// Reloads the stored rate and returns it as the baseline. It throws for anything but
        /// exactly one row, or for a different SysRowVersion. When UpdatedBy and the stored
        /// CreatedBy differ, a Config row for the updater lets the change through. Otherwise, an
        /// active, undeleted creator row in UserData requires GetDTAsync to return a first cell
        /// other than the OTWB.B(1534) value. A null UpdatedBy skips every lookup.
        /// </summary>
        private static async Task<RentalRate> CheckRentalRateBeforeUpdate(RentalRate plotOwnership)
        {
            var currentRows = await CRUD.RentalRate(plotOwnership.EntryID);
            if (currentRows == null || currentRows.Count != 1) throw new Exception(OTWB.B(1492669));
            var currentData = currentRows[0];
            if (currentData.SysRowVersion != plotOwnership.SysRowVersion) throw new Exception(OTWB.B(1492740));
            if (plotOwnership.UpdatedBy.HasValue && currentData.CreatedBy.HasValue && currentData.CreatedBy.Value != plotOwnership.UpdatedBy.Value)
            {
                var config = await DTO.Config(OTWB.B(14533) + plotOwnership.UpdatedBy.Value.ToString() + OTWB.B(14705));
                if (config != null && config.Count > 0)
                {
                    return currentData;
                }
                var users = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + currentData.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var permission = await Utils.GetDTAsync(OTWB.B(1492892) + plotOwnership.UpdatedBy.Value.ToString() + OTWB.B(2226) + currentData.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                    if (permission == null || permission.Rows.Count == 0 || permission.Rows[0][0].ToString() == OTWB.B(1534))
                    {
                        throw new Exception(OTWB.B(1492988));
                    }
                }
            }
            return currentData;
        }



        /// <summary>
        /// Reads the rate by EntryID with a SqlParameter, so the id is bound rather than spliced
        /// into the text.
        /// </summary>
        public static async Task<List<RentalRate>> RentalRate(int EntryID)
        {
            return DTO.RentalRate(await Utils.V("SELECT * FROM [dbo].[tbRentalRate] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
