/*
 * Creates and edits vehicle allocations. Both methods run BusinessLogic.ValidateBeforePost first,
 * then turn each property into text with Utils.valNull. Creation collects parallel column, value,
 * parameter and key lists for Utils.I. Editing calls VerifyVehicleAllocation for the stored row,
 * diffs it field by field and sends only the changed columns to Utils.K. Both map the returned
 * reader with DTO.VehicleAllocation.
 */
using System;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
  public partial class CRUD
  {
    public static async Task<List<VehicleAllocation>> CreateVehicleAllocation(VehicleAllocation allocation)
    {
      await BusinessLogic.ValidateBeforePost(allocation, Utils.CrudAction.Create);
      string columns = "";
      string keys = "";
      string value = "";
      string values = "";
      string parameters = "";
      // Properties map to underscored column names, such as GoodsReceivedNotesFK to
      // GoodsReceivedNotes_FK and AllocatedToFK to Employee_IDFk. The keys list receives only this
      // value and DateAllocated.
      value = Utils.valNull(allocation.GoodsReceivedNotesFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
      keys = keys + (", " + value);
      values = values + ", '" + value;
      columns = columns + ", GoodsReceivedNotes_FK";
      parameters = parameters + ", GRIk=" + value;
      value = Utils.valNull(allocation.AllocatedToFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
      values = values + ", '" + value;
      columns = columns + ", Employee_IDFk";
      parameters = parameters + ", Emp=" + value;

      value = Utils.valNull(allocation.DrivenBy.ToString(), true);
      values = values + ", '" + value;
      columns = columns + ", DrivenBy";
      parameters = parameters + ", Dri=" + value;
      value = Utils.valNull(allocation.DateAllocated.ToDateString());
      keys = keys + ", " + value;
      values = values + ", " + value;
      columns = columns + ", Date_Allocated";
      parameters = parameters + ", Dat=" + value;
      value = Utils.valNull(allocation.DateRetrieved.ToDateString());
      values = values + ", " + value;
      columns = columns + ", Date_Retrieved";
      parameters = parameters + ", D=" + value;
      value = Utils.valNull(allocation.Notes);
      values = values + ", " + value;
      columns = columns + ", Notes";
      parameters = parameters + ", N=" + value;
      value = Utils.valNull(allocation.CreatedBy.ToString(), true);
      values = values + ", '" + value;
      columns = columns + ", Created_By";
      parameters = parameters + ", Cr=" + value;
      value = Utils.valNull(allocation.CreatedOn.ToDateString());
      values = values + ", " + value;
      columns = columns + ", Created_On";
      parameters = parameters + ", Crea=" + value;
      // Updated_By, Updated_On and Is_Deleted are always written as "0" on creation, whatever the
      // object holds.
      value = "0";
      values = values + ", '" + value;
      columns = columns + ", Updated_By";
      parameters = parameters + ", Up=" + value;
      value = "0";
      values = values + ", '" + value;
      columns = columns + ", Updated_On";
      parameters = parameters + ", U=" + value;
      value = "0";
      values = values + ", '" + value;
      columns = columns + ", Is_Deleted";
      parameters = parameters + ", I=" + value;
      // Substring(2) removes the leading ", " from the column, value and parameter lists before
      // Utils.I receives them.
      System.Data.SqlClient.SqlDataReader dr = await Utils.I("Add", columns.Substring(2), values.Substring(2), parameters.Substring(2), keys.Substring(5).Replace("@", "@P"));
      return DTO.VehicleAllocation(dr);
    }

    public static async Task<List<VehicleAllocation>> EditVehicleAllocation(VehicleAllocation allocation)
    {
      await BusinessLogic.ValidateBeforePost(allocation, Utils.CrudAction.Edit);
      string changes = "";
      string keys = "";
      string value = "";
      string oldValue = "";
      // VerifyVehicleAllocation throws on a missing or stale row or a failed rights check;
      // otherwise its stored copy is the baseline for the diff.
      VehicleAllocation existing = await CRUD.VerifyVehicleAllocation(allocation);
      // EntryID only builds the key passed to Utils.K and is never compared.
      value = Utils.valNull(allocation.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
      keys = keys + (", " + value);
      value = Utils.valNull(allocation.GoodsReceivedNotesFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
      oldValue = Utils.valNull(existing.GoodsReceivedNotesFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
      // New and stored values are formatted identically and compared as text; each difference
      // appends ", Column=@tag" followed by the new value text. If only Notes changed,
      // changes.Substring(2) starts with "Notes=@N".
      if (value != oldValue) changes = changes + ", GoodsReceivedNotes_FK=@GRIk" + value;
      value = Utils.valNull(allocation.AllocatedToFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
      oldValue = Utils.valNull(existing.AllocatedToFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
      if (value != oldValue) changes = changes + ", Employee_IDFk=@Emp" + value;
      value = Utils.valNull(allocation.DrivenBy.ToString(), true);
      oldValue = Utils.valNull(existing.DrivenBy.ToString(), true);
      if (value != oldValue) changes = changes + ", DrivenBy=@Dri" + value;
      value = Utils.valNull(allocation.DateAllocated.ToDateString());
      oldValue = Utils.valNull(existing.DateAllocated.ToDateString());
      if (value != oldValue) changes = changes + ", Date_Allocated=@Dat" + value;
      value = Utils.valNull(allocation.DateRetrieved.ToDateString());
      oldValue = Utils.valNull(existing.DateRetrieved.ToDateString());
      if (value != oldValue) changes = changes + ", Date_Retrieved=@Dr" + value;
      value = Utils.valNull(allocation.Notes);
      oldValue = Utils.valNull(existing.Notes);
      if (value != oldValue) changes = changes + ", Notes=@N" + value;
      value = Utils.valNull(allocation.UpdatedBy.ToString(), true);
      oldValue = Utils.valNull(existing.UpdatedBy.ToString(), true);
      if (value != oldValue) changes = changes + ", Updated_By=@Up" + value;
      value = Utils.valNull(allocation.UpdatedOn.ToDateString());
      oldValue = Utils.valNull(existing.UpdatedOn.ToDateString());
      if (value != oldValue) changes = changes + ", Updated_On=@Upd" + value;
      value = Utils.valNull(allocation.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
      oldValue = Utils.valNull(existing.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
      if (value != oldValue) changes = changes + ", Is_Deleted=@Isa" + value;
      // No differences means no write and a null result rather than an empty list.
      if (changes == "") return null;
      System.Data.SqlClient.SqlDataReader dr = await Utils.K("Edit", changes.Substring(2), keys.Substring(2).Replace("@", "@L"));
      return DTO.VehicleAllocation(dr);
    }
  }

}
