/*
 * Validation and read methods for ownership-change processing rows on the partial CRUD class.
 * ValidatePlotOwnerShipChangeProcessingBeforeUpdate reloads a row by EntryID, rejects a changed
 * SysRowVersion, and when another user is updating it, checks Config, the creator's user data and
 * a gate query. The other overloads each build query text, await Utils.V and convert the
 * SqlDataReader with DTO.PlotOwnerShipChangeProcessing.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<PlotOwnerShipChangeProcessing> ValidatePlotOwnerShipChangeProcessingBeforeUpdate(PlotOwnerShipChangeProcessing v)
        {
            List<PlotOwnerShipChangeProcessing> entityListExisting = await PlotOwnerShipChangeProcessing(v.EntryID);
            // A null list, or any count other than exactly one, is treated as an invalid record.
            if (entityListExisting == null || entityListExisting.Count != 1) { throw new Exception("Validation failed : Invalid record detail."); }
            PlotOwnerShipChangeProcessing voldPlotOwnerShipChangeProcessing = entityListExisting[0];
            // A mismatched SysRowVersion means the row was saved again after the caller loaded it.
            if (voldPlotOwnerShipChangeProcessing.SysRowVersion != v.SysRowVersion) { throw new Exception("Validation failed : Record details changed."); }

            if (v.UpdatedBy.HasValue && voldPlotOwnerShipChangeProcessing.CreatedBy.HasValue)
            {
                if (voldPlotOwnerShipChangeProcessing.CreatedBy.Value != v.UpdatedBy.Value)
                {
                    List<Config> oSettingList = await DTO.Config(global::A.OTWB.B(14533) + v.UpdatedBy.Value + global::A.OTWB.B(14705));
                    // A matching Config row for the updater returns the stored row without the
                    // creator lookup.
                    if (oSettingList != null && oSettingList.Count > 0) { return voldPlotOwnerShipChangeProcessing; }

                    List<UserData> lstLoggedInUserData = await DTO.UserData(
                                                                            global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
                                                                            global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, "NULL") +
                                                                            global::A.OTWB.B(393186) + voldPlotOwnerShipChangeProcessing.CreatedBy.Value +
                                                                            global::A.OTWB.B(16452) + 1 +
                                                                            global::A.OTWB.B(16477) + 1
                                                                           );
                    // The gate query runs only for an active, non-deleted creator; session values
                    // default to the text NULL when unset.
                    if (lstLoggedInUserData != null && lstLoggedInUserData.Count > 0 && lstLoggedInUserData[0].IsActive && !lstLoggedInUserData[0].IsDeleted)
                    {
                        DataTable oDT = await Utils.GetDTAsync("EXEC SelectOldUnixTimeInGaps " + v.UpdatedBy.Value + ", " + voldPlotOwnerShipChangeProcessing.CreatedBy.Value + global::A.OTWB.B(1492969), false, "", "");
                        // Here the change is blocked when SelectOldUnixTimeInGaps(updater,
                        // creator) returns nothing or a first cell of "1".
                        if (oDT == null || oDT.Rows.Count == 0 || oDT.Rows[0][0].ToString() == "1")
                        {
                            throw new Exception(global::A.OTWB.B(1492988));
                        }
                        oDT = null;
                    }

                    oSettingList = null;
                    lstLoggedInUserData = null;
                }
            }

            return voldPlotOwnerShipChangeProcessing;
        }

        public static async Task<List<PlotOwnerShipChangeProcessing>> PlotOwnerShipChangeProcessing()
        {
            SqlDataReader oSDR = await Utils.V(ErpWeb.Services.Models.PlotOwnerShipChangeProcessing.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.PlotOwnerShipChangeProcessing(oSDR);
        }

        public static async Task<List<PlotOwnerShipChangeProcessing>> PlotOwnerShipChangeProcessing(int EntryID)
        {
            SqlDataReader oSDR = await Utils.V(global::A.OTWB.B(2011556) + EntryID);

            return DTO.PlotOwnerShipChangeProcessing(oSDR);
        }

        public static async Task<List<PlotOwnerShipChangeProcessing>> PlotOwnerShipChangeProcessing(string strFirstFK, string strSecondFK, string strActionBy, string strDate)
        {
            int iParsed;
            DateTime dtParsed;

            // Each id argument must be the word null (any casing) or an integer, and strDate must
            // be null or parse with DateTime.TryParse under the current culture; otherwise the
            // call throws before any query is built.
            if (strFirstFK.ToLower() != "null" && !int.TryParse(strFirstFK, out iParsed)) { throw new Exception(global::A.OTWB.B(2009361)); }
            if (strSecondFK.ToLower() != "null" && !int.TryParse(strSecondFK, out iParsed)) { throw new Exception(global::A.OTWB.B(2011702)); }
            if (strActionBy.ToLower() != "null" && !int.TryParse(strActionBy, out iParsed)) { throw new Exception(global::A.OTWB.B(1588935)); }
            if (strDate.ToLower() != "null" && !DateTime.TryParse(strDate, out dtParsed)) { throw new Exception(global::A.OTWB.B(1495405)); }

            // ActionBy becomes " IS NULL" for the word null and " = value" otherwise, so "7" gives
            // " AND ActionBy = 7"; the other arguments are inserted as given.
            SqlDataReader oSDR = await Utils.V(
                                             global::A.OTWB.B(2011838) + strFirstFK +
                                             global::A.OTWB.B(2011230) + strSecondFK +
                                             " AND ActionBy" + (strActionBy.ToLower() == "null" ? " IS NULL" : " = " + strActionBy) +
                                             global::A.OTWB.B(1494544) + strDate
                                            );

            return DTO.PlotOwnerShipChangeProcessing(oSDR);
        }

        public static async Task<List<PlotOwnerShipChangeProcessing>> PlotOwnerShipChangeProcessing(string strWhere, int iPageNo, int iPageSize)
        {
            SqlDataReader oSDR = await Utils.V(ErpWeb.Services.Models.PlotOwnerShipChangeProcessing.ALL(strWhere, iPageNo, iPageSize));

            return DTO.PlotOwnerShipChangeProcessing(oSDR);
        }

        public static async Task<List<PlotOwnerShipChangeProcessing>> PlotOwnerShipChangeProcessing(string strWhere, string strColumn, int iValue, int iPageNo, int iPageSize)
        {
            // strColumn and iValue are appended after the ALL text with no further checks on
            // strColumn.
            SqlDataReader oSDR = await Utils.V(
                                             ErpWeb.Services.Models.PlotOwnerShipChangeProcessing.ALL(strWhere, iPageNo, iPageSize) +
                                             global::A.OTWB.B(1493668) + strColumn +
                                             global::A.OTWB.B(1493675) + iValue
                                            );

            return DTO.PlotOwnerShipChangeProcessing(oSDR);
        }

        public static async Task<List<PlotOwnerShipChangeProcessing>> PlotOwnerShipChangeProcessing(string strWhere, int iPageNo, int iPageSize, string strSuffix)
        {
            // strSuffix is appended after the ALL text only if IsFilterCondition accepts it;
            // otherwise the call throws "Invalid filter".
            if (!IsFilterCondition(strSuffix)) throw new Exception("Invalid filter");
            SqlDataReader oSDR = await Utils.V(ErpWeb.Services.Models.PlotOwnerShipChangeProcessing.ALL(strWhere, iPageNo, iPageSize) + strSuffix);

            return DTO.PlotOwnerShipChangeProcessing(oSDR);
        }
    }
}
