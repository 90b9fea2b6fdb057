/*
 * Reads accident victim rows through Utils.V and maps each returned reader with
 * DTO.VehicleAccidentReportVictims; no method here writes data.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
  public partial class CRUD
  {

    /// <summary>
    /// Uses ALL with an empty condition and the default page number and size from Utils.
    /// </summary>
    public static async Task<List<VehicleAccidentReportVictims>> GetVehicleAccidentReportVictims()
    {
      var dr = await Utils.V("" + Models.VehicleAccidentReportVictims.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
      return DTO.VehicleAccidentReportVictims(dr);
    }

    public static async Task<List<VehicleAccidentReportVictims>> GetVehicleAccidentReportVictimsById(int id)
    {
      var dr = await Utils.V("" + id.ToString(System.Globalization.CultureInfo.InvariantCulture));
      return DTO.VehicleAccidentReportVictims(dr);
    }

    public static async Task<List<VehicleAccidentReportVictims>> GetVehicleAccidentReportVictimsByRows(string beginRowNo, string maxRows)
    {
      int intBeginRowNo;
      // Each argument must be "all" in any case or parse as an integer, otherwise it throws; both
      // parses share one output variable whose value is not used afterwards.
      if (beginRowNo.ToLower() != "all" && (!int.TryParse(beginRowNo, out intBeginRowNo)))
        throw (new Exception(" rows specified. Mandatory."));
      if (maxRows.ToLower() != "all" && (!int.TryParse(maxRows, out intBeginRowNo)))
        throw (new Exception("Invalid max rows specified. Mandatory."));
      var dr = await Utils.V("" + beginRowNo + "" + maxRows);
      return DTO.VehicleAccidentReportVictims(dr);
    }

    public static async Task<List<VehicleAccidentReportVictims>> GetVehicleAccidentReportVictimsPaged(string condition, int beginRowNo, int maxRows)
    {
      var dr = await Utils.V("" + Models.VehicleAccidentReportVictims.ALL(condition, beginRowNo, maxRows));
      return DTO.VehicleAccidentReportVictims(dr);
    }

    public static async Task<List<VehicleAccidentReportVictims>> GetVehicleAccidentReportVictimsByColumn(string condition, string column, int value, int beginRowNo, int maxRows)
    {
      // Appends column and value, the value formatted with invariant culture, directly after ALL's
      // output.
      var dr = await Utils.V("" + Models.VehicleAccidentReportVictims.ALL(condition, beginRowNo, maxRows) + "" + column + "" + value.ToString(System.Globalization.CultureInfo.InvariantCulture));
      return DTO.VehicleAccidentReportVictims(dr);
    }

    public static async Task<List<VehicleAccidentReportVictims>> GetVehicleAccidentReportVictimsWithClause(string condition, int beginRowNo, int maxRows, string clause)
    {
      // Clause text rejected by IsFilterCondition throws before the query; accepted text is
      // appended unchanged.
      if (!IsFilterCondition(clause)) throw new Exception("Invalid filter");
      var dr = await Utils.V("" + Models.VehicleAccidentReportVictims.ALL(condition, beginRowNo, maxRows) + clause);
      return DTO.VehicleAccidentReportVictims(dr);
    }

  }
}
