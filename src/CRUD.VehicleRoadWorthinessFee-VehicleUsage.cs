/*
 * Reads roadworthiness fees and creates, updates, deletes and loads vehicle usage records, written
 * as instance methods. SQL fragments come from OTWB.B calls with numeric arguments, are joined
 * with caller values, and are passed to Utils.V, Utils.I, Utils.K or Utils.M. Each reader is then
 * turned into a list by DTO. Create fills columns, values and assignments from every field, plus a
 * where string from VehicleFK and DateUsageStarted. Update and Delete first await CRUD.A on the
 * item and then send a key built from EntryID. The details read combines usage rows with year
 * range, vehicle and category lookup tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using A;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
  public partial class CRUD
  {
    public async Task<List<VehicleRoadWorthinessFee>> ReadVehicleRoadWorthinessFees(string id, string date)
    {
      // id passes when its lowercased text equals OTWB.B(1525) or when it parses as an int. date
      // passes on the same OTWB.B(1525) match or when DateTime.TryParse accepts it under the
      // current culture. Anything else throws before the query is built.
      if (id.ToLower() != OTWB.B (1525) && !int.TryParse (id, out int _))
        throw new Exception (OTWB.B (1579550));
      if (date.ToLower() != OTWB.B (1525) && !DateTime.TryParse (date, out DateTime _))
      throw new Exception (OTWB.B (1513186));
      // Both values are placed into the text as given, which is why they must pass the checks
      // above first.
      SqlDataReader reader = await Utils.V (OTWB.B (1770402) + id + OTWB .B (1512789) + date);
      return DTO.VehicleRoadWorthinessFee (reader);
    }

    public async Task<List<VehicleRoadWorthinessFee>> ReadAllVehicleRoadWorthinessFees(string filter, int page, int pageSize)
    {
      // Paged read, with the filter text passed straight to VehicleRoadWorthinessFee.ALL.
      SqlDataReader reader = await Utils.V (ErpWeb.Services.Models.VehicleRoadWorthinessFee.ALL (filter, page, pageSize));
      return DTO.VehicleRoadWorthinessFee (reader);
    }

    public async Task<List<VehicleRoadWorthinessFee>> SearchVehicleRoadWorthinessFees(string filter, string column, int value, int page, int pageSize)
    {
      // IsColumnName, reached through the static Utils import, must accept the column before it is
      // joined into the text. value is an int written with invariant formatting.
      if (!IsColumnName (column))
        throw new Exception ("Invalid column name.");
      SqlDataReader reader = await Utils.V (ErpWeb.Services.Models.VehicleRoadWorthinessFee.ALL (filter, page, pageSize) + OTWB .B (1493668) + column + OTWB.B (1493675) + value.ToString (CultureInfo.InvariantCulture));
      return DTO.VehicleRoadWorthinessFee (reader);
    }

    public async Task<List<VehicleRoadWorthinessFee>> ReadVehicleRoadWorthinessFeesWhere(string filter, int page, int pageSize, string condition)
    {
      // condition is appended unchanged after the ALL text.
      SqlDataReader reader = await Utils.V (ErpWeb.Services.Models.VehicleRoadWorthinessFee.ALL (filter, page, pageSize) + condition);
      return DTO.VehicleRoadWorthinessFee (reader);
    }

    public async Task<List<VehicleUsage>> CreateVehicleUsage(VehicleUsage item)
    {
      // Validation with the Create action comes first. Only VehicleFK and DateUsageStarted feed
      // the where string, while every field feeds columns, values and assignments in the same
      // order.
      await BusinessLogic.ValidateBeforePost (item, Utils.CrudAction.Create);
      string columns = string.Empty, where = string.Empty, value = string.Empty, assignments = string.Empty, values = string.Empty;
      value = Utils.valNull (item.VehicleFK.ToString (CultureInfo.InvariantCulture), true);
      where = where + OTWB.B (1577094) + value;
      values += OTWB.B (2226) + value;
      columns += OTWB.B (1529957);
      assignments = assignments + OTWB.B (1529980) + value;
      value = Utils.valNull (item.VehicleUsageCategoryFK.ToString (CultureInfo.InvariantCulture), true);
      values += OTWB.B (2226) + value;
      columns += OTWB.B (1770552);
      assignments = assignments + OTWB.B (1770601) + value;
      value = Utils.valNull (Utils.ToDateString(item.DateUsageStarted));
      where = where + OTWB.B (1628636) + value;
      values += OTWB.B (2226) + value;
      columns += OTWB.B (1628685);
      assignments = assignments + OTWB.B (1628722) + value;
      value = Utils.valNull (Utils.ToDateString(item.DateUsageStopped));
      values += OTWB.B (2226) + value;
      columns += OTWB.B (1628765);
      assignments = assignments + OTWB.B (1628802) + value;
      value = Utils.valNull (item.CreatedBy.ToString(), true);
      values += OTWB.B (2226) + value;
      columns += OTWB.B (1492285);
      assignments = assignments + OTWB.B (1492308) + value;
      value = Utils.valNull (Utils.ToDateString(item.CreatedOn));
      values += OTWB.B (2226) + value;
      columns += OTWB.B (1492337);
      assignments = assignments + OTWB.B (1492360) + value;
      // The last three fields take fixed OTWB.B values instead of item properties, so those
      // columns never take anything the caller set on item.
      value = OTWB.B (1525);
      values += OTWB.B (2226) + value;
      columns += OTWB.B (1492389);
      assignments = assignments + OTWB.B (1492412) + value;
      value = OTWB.B (1525);
      values += OTWB.B (2226) + value;
      columns += OTWB.B (1492441);
      assignments = assignments + OTWB.B (1492464) + value;
      value = OTWB.B (1534);
      values += OTWB.B (2226) + value;
      columns += OTWB.B (1492493);
      assignments = assignments + OTWB.B (1492516) + value;
      // The four strings are trimmed by two or five leading characters, and where also passes
      // through a Replace between two OTWB.B values before Utils.I receives them.
      SqlDataReader reader = await Utils.I (OTWB.B (1770656), columns.Substring (2), values.Substring (2), assignments.Substring (2), where.Substring(5).Replace (OTWB.B(1492606), OTWB.B (1492621)));
      return DTO.VehicleUsage (reader);
    }

    public async Task<List<VehicleUsage>> UpdateVehicleUsage(VehicleUsage item)
    {
      // Each field's valNull form on item is compared with the copy awaited from CRUD.A, and an
      // assignment is added only where they differ. CreatedBy and CreatedOn are never compared.
      await BusinessLogic.ValidateBeforePost (item, Utils.CrudAction.Edit);
      string assignments = string.Empty, where = string.Empty, value = string.Empty, oldValue = string.Empty;
      VehicleUsage fetched = await 
      CRUD.A(item);
      // existing supplies every old value compared below.
      VehicleUsage existing = fetched;
      fetched = null;
      value = Utils.valNull (item.EntryID.ToString (CultureInfo.InvariantCulture), true);
      where = where + OTWB.B (1492638) + value;
      value = Utils.valNull (item.VehicleFK.ToString (CultureInfo.InvariantCulture), true);
      oldValue = Utils.valNull (existing.VehicleFK.ToString (CultureInfo.InvariantCulture), true);
      if (value != oldValue) assignments = assignments + OTWB.B (1529980) + value;
      value = Utils.valNull (item.VehicleUsageCategoryFK.ToString (CultureInfo.InvariantCulture), true);
      oldValue = Utils.valNull (existing.VehicleUsageCategoryFK.ToString (CultureInfo.InvariantCulture), true);
      if (value != oldValue) assignments = assignments + OTWB.B (1770601) + value;
      value = Utils.valNull (Utils.ToDateString(item.DateUsageStarted));
      oldValue = Utils.valNull (Utils.ToDateString(existing.DateUsageStarted));
      if (value != oldValue) assignments = assignments + OTWB.B (1628722) + value;
      value = Utils.valNull (Utils.ToDateString(item.DateUsageStopped));
      oldValue = Utils.valNull (Utils.ToDateString(existing.DateUsageStopped));
      if (value != oldValue) assignments = assignments + OTWB.B (1628802) + value;
      value = Utils.valNull (item.UpdatedBy.ToString(), true);
      oldValue = Utils.valNull (existing.UpdatedBy.ToString(), true);
      if (value != oldValue) assignments = assignments + OTWB.B (1492412) + value;
      value = Utils.valNull (Utils.ToDateString(item.UpdatedOn));
      oldValue = Utils.valNull (Utils.ToDateString(existing.UpdatedOn));
      if (value != oldValue) assignments = assignments + OTWB.B (1492464) + value;
      value = Utils.valNull (item.IsDeleted.ToString (CultureInfo.InvariantCulture), true);
      oldValue = Utils.valNull (existing.IsDeleted.ToString (CultureInfo.InvariantCulture), true);
      if (value != oldValue) assignments = assignments + OTWB.B (1492516) + value;
      // With no differences there is no Utils.K call, and the method returns null instead of a
      // list.
      if (assignments == "") return null;
      SqlDataReader reader = await Utils.K (OTWB .B (1770656), assignments.Substring(2), where.Substring(5).Replace(OTWB.B(1492606), OTWB.B (1492621)));
      return DTO.VehicleUsage (reader);
    }

    public async Task<int> DeleteVehicleUsage(VehicleUsage item)
    {
      // CRUD.A is awaited before Utils.M, so any exception from it stops the delete. The int
      // returned comes straight from Utils.M.
      await BusinessLogic.ValidateBeforePost (item, Utils.CrudAction.Delete);
      string where = string.Empty, value = string.Empty;
      VehicleUsage fetched = await 
      CRUD.A (item);
      VehicleUsage existing = fetched;
      fetched = null;
      value = item.EntryID.ToString (CultureInfo.InvariantCulture);
      if (string.IsNullOrEmpty (value)) value = OTWB.B (1525);
      where = where + OTWB.B (1492638) + value;
      int result = await Utils.M (OTWB.B (1770656), where.Substring (5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
      return result;
    }

    public async Task<VehicleUsage> ReadVehicleUsageDetails(VehicleUsage item)
    {
      // Loads rows for item.EntryID through BusinessLogic.L2, then two Config lists and two
      // UserData lists. Each Config request appends the integer value of a ConfigList member to
      // the same OTWB.B prefix.
      List<VehicleUsage> rows = await BusinessLogic.L2(item.EntryID, OTWB.B (982208), OTWB.B (982208), OTWB.B (982208));
      List<Config> yearRanges = await BusinessLogic.L1(OTWB.B (1655025) + (int)ConfigList.yearrange);
      List<UserData> userData = await BusinessLogic.L0(OTWB.B (2237));
      List<Config> usageCategories = await BusinessLogic.L1(OTWB.B (1655025) + (int)ConfigList.vehicleusagecategory);
      List<UserData> vehicleData = await BusinessLogic.L0(OTWB.B (1655048) + (int) UserDataField.vehicles);
      // Each lookup table starts from Utils.V and then merges Utils.DeepCopy of a DTO-built table.
      // DataTable.Merge by default also adds columns the target lacks.
      DataTable yearRangeTable = await Utils.V (OTWB .B (2600));
      yearRangeTable.Merge (Utils.DeepCopy (DTO.YearRange (yearRanges)));
      DataTable vehicleTable = await Utils.V (OTWB .B (1500046));
      // The vehicle table is merged from userData, the list fetched with OTWB.B(2237).
      vehicleTable.Merge (Utils.DeepCopy (DTO.Vehicle (userData)));
      DataTable categoryTable = await Utils.V (OTWB .B (2600));
      categoryTable.Merge (Utils.DeepCopy (DTO.VehicleUsageCategory (usageCategories)));
      // Only the first usage that DTO.VehicleUsage builds is returned. An empty result makes the
      // [0] index throw ArgumentOutOfRangeException.
      VehicleUsage VehicleUsage = DTO.VehicleUsage (rows, yearRangeTable, vehicleTable, categoryTable) [0];
      return VehicleUsage;
    }
  }
}
