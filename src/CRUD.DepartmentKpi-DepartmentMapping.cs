/*
 * Builds SQL text for DepartmentKpi reads and for reading, creating, editing and deleting
 * DepartmentMapping rows, hands each string to Utils helpers and maps the returned reader through
 * the matching DTO method. Create, Edit and Delete first await BusinessLogic.ValidateBeforePost.
 * Edit and Delete then call DepartmentMappingData, which rereads the row by EntryID and compares
 * SysRowVersion. When the editor differs from the creator, it also runs config, user and
 * department lookups before allowing the change. Create and Edit build comma-led fragments for
 * each column and strip the leading separator before the final call.
 */
using System;
using System.Collections.Generic;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Web.Mvc;
using System.Data;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Globalization;
namespace ErpWeb.Services.Models
{
  public partial class CRUD
  {
    public async static Task<List<DepartmentKpi>> DepartmentKpi(string filter = "", int page = 1, int pageSize = 25, string orderBy = "")
    {
      // orderBy is concatenated directly after the text from DepartmentKpi.ALL, so it is checked
      // with IsFilterCondition before any query runs, and a rejected value throws.
      if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
      SqlDataReader R = await Utils.V(ErpWeb.Services.Models.DepartmentKpi.ALL(filter, page, pageSize) + orderBy);
      return DTO.DepartmentKpi(R);
    }
    public async static Task<List<DepartmentMapping>> DepartmentMapping()
    {
      // Uses an empty filter with the shared Utils default page number and size.
      SqlDataReader R = await Utils.V(ErpWeb.Services.Models.DepartmentMapping.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
      return DTO.DepartmentMapping(R);
    }
    public async static Task<List<DepartmentMapping>> DepartmentMapping(int EntryID)
    {
      // EntryID is an int formatted with the invariant culture, so the interpolated text is a
      // plain number; DepartmentMappingData expects this list to hold exactly one row.
      SqlDataReader R = await Utils.V($"SELECT * FROM DepartmentMapping WHERE EntryID = {EntryID.ToString(CultureInfo.InvariantCulture)}");
      return DTO.DepartmentMapping(R);
    }
    public async static Task<List<DepartmentMapping>> DepartmentMapping(string DepartmentStandardNameFK, string DepartmentFK)
    {
      int parsed;
      // Each key is spliced into the WHERE clause as raw text, so it must be the literal NULL in
      // any case or parse as an int; "12" and "null" pass, "12a" throws. parsed only receives the
      // discarded result.
      if (!string.Equals(DepartmentStandardNameFK, "NULL", StringComparison.OrdinalIgnoreCase) && !int.TryParse(DepartmentStandardNameFK, out parsed))
      {
        throw new Exception("Invalid value for DepartmentStandardNameFK");
      }
      if (!string.Equals(DepartmentFK, "NULL", StringComparison.OrdinalIgnoreCase) && !int.TryParse(DepartmentFK, out parsed))
      {
        throw new Exception("Invalid value for DepartmentFK");
      }
      SqlDataReader R = await Utils.V($"SELECT * FROM DepartmentMapping WHERE DepartmentStandardNameFK = {DepartmentStandardNameFK} AND DepartmentFK = {DepartmentFK}");
      return DTO.DepartmentMapping(R);
    }
    public async static Task<List<DepartmentMapping>> DepartmentMappingCreate(DepartmentMapping DepartmentMapping)
    {
      // Validation runs before any SQL is built, so a rejected object throws without a database
      // call.
      await BusinessLogic.ValidateBeforePost(DepartmentMapping, Utils.CrudAction.Create);
      string cols = "";
      string where = "";
      string val = "";
      string vals = "";
      // cols and vals collect the column and value lists, colsAndvals the name = value pairs, and
      // where the match condition on the two key columns; every fragment starts with a separator
      // that the final call strips.
      string colsAndvals = "";
      //EntryID, ignored
      val = Utils.valNull(DepartmentMapping.DepartmentStandardNameFK.ToString(CultureInfo.InvariantCulture), true);
      where += $" AND DepartmentStandardNameFK = {val}";
      vals += ", " + val;
      cols += ", DepartmentStandardNameFK";
      colsAndvals += $", DepartmentStandardNameFK = {val}";
      val = Utils.valNull(DepartmentMapping.DepartmentFK.ToString(CultureInfo.InvariantCulture), true);
      where += $" AND DepartmentFK = {val}";
      vals += ", " + val;
      cols += ", DepartmentFK";
      colsAndvals += $", DepartmentFK = {val}";
      val = Utils.valNull(DepartmentMapping.CreatedBy.ToString(), true);
      vals += ", " + val;
      cols += ", CreatedBy";
      colsAndvals += $", CreatedBy = {val}";
      val = Utils.valNull(Utils.ToDateString(DepartmentMapping.CreatedOn));
      vals += ", " + val;
      cols += ", CreatedOn";
      colsAndvals += $", CreatedOn = {val}";
      // UpdatedBy and UpdatedOn are written as NULL and IsDeleted as 0 whatever the incoming
      // object holds.
      val = "NULL";
      vals += ", " + val;
      cols += ", UpdatedBy";
      colsAndvals += $", UpdatedBy = {val}";
      val = "NULL";
      vals += ", " + val;
      cols += ", UpdatedOn";
      colsAndvals += $", UpdatedOn = {val}";
      //DeletedBy, ignored
      //DeletedOn, ignored
      val = "0";
      vals += ", " + val;
      cols += ", IsDeleted";
      colsAndvals += $", IsDeleted = {val}";
      // Substring(2) drops the leading ", " and Substring(5) the leading " AND ", so " AND
      // DepartmentStandardNameFK = 3 AND DepartmentFK = 7" becomes "DepartmentStandardNameFK = 3
      // AND DepartmentFK = 7"; any NULL in that condition is then replaced by 0.
      SqlDataReader reader = await Utils.I("DepartmentMapping", cols.Substring(2), vals.Substring(2), colsAndvals.Substring(2), where.Substring(5).Replace("NULL", "0"));
      return DTO.DepartmentMapping(reader);
    }
    public async static Task<List<DepartmentMapping>> DepartmentMappingEdit(DepartmentMapping DepartmentMapping)
    {
      await BusinessLogic.ValidateBeforePost(DepartmentMapping, Utils.CrudAction.Edit);
      string upd = "";
      string where = "";
      string val = "";
      string currentVal = "";
      // Must run before the update is built: it throws on a missing row, a SysRowVersion mismatch
      // or a refused editor, and the row it returns is the baseline for change detection.
      DepartmentMapping currentval = await DepartmentMappingData(DepartmentMapping);
      val = Utils.valNull(DepartmentMapping.EntryID.ToString(CultureInfo.InvariantCulture), true);
      where += $" AND EntryID = {val}";
      val = Utils.valNull(DepartmentMapping.DepartmentStandardNameFK.ToString(CultureInfo.InvariantCulture), true);
      currentVal = Utils.valNull(currentval.DepartmentStandardNameFK.ToString(CultureInfo.InvariantCulture), true);
      // Both sides go through the same valNull formatting, so equal values give equal strings and
      // only changed columns reach upd.
      if (val != currentVal) upd += $", DepartmentStandardNameFK = {val}";
      val = Utils.valNull(DepartmentMapping.DepartmentFK.ToString(CultureInfo.InvariantCulture), true);
      currentVal = Utils.valNull(currentval.DepartmentFK.ToString(CultureInfo.InvariantCulture), true);
      if (val != currentVal) upd += $", DepartmentFK = {val}";
      //CreatedBy, ignored
      //CreatedOn, ignored
      val = Utils.valNull(DepartmentMapping.UpdatedBy.ToString(), true);
      currentVal = Utils.valNull(currentval.UpdatedBy.ToString(), true);
      if (val != currentVal) upd += $", UpdatedBy = {val}";
      val = Utils.valNull(Utils.ToDateString(DepartmentMapping.UpdatedOn));
      currentVal = Utils.valNull(Utils.ToDateString(currentval.UpdatedOn));
      if (val != currentVal) upd += $", UpdatedOn = {val}";
      //DeletedBy, ignored
      //DeletedOn, ignored
      val = Utils.valNull(DepartmentMapping.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
      currentVal = Utils.valNull(currentval.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
      if (val != currentVal) upd += $", IsDeleted = {val}";
      // When nothing differs, no statement is issued and the caller gets null rather than an empty
      // list.
      if (upd == "") return null;
      // upd loses its leading ", " and the condition its " AND ", leaving for example "EntryID =
      // 42".
      SqlDataReader reader = await Utils.K($"DepartmentMapping", upd.Substring(2), where.Substring(5).Replace("NULL", "0"));
      return DTO.DepartmentMapping(reader);
    }
    public async static Task<int> DepartmentMappingDelete(DepartmentMapping DepartmentMapping)
    {
      await BusinessLogic.ValidateBeforePost(DepartmentMapping, Utils.CrudAction.Delete);
      string where = "";
      string val = "";
      // The returned row is not used here; the call is made for its checks, which throw before
      // Utils.M is reached.
      DepartmentMapping currentData = await DepartmentMappingData(DepartmentMapping);
      val = DepartmentMapping.EntryID.ToString(CultureInfo.InvariantCulture);
      if (string.IsNullOrEmpty(val)) val = "NULL"; where += $@" AND EntryID = {val}";
      // The count from Utils.M is returned unchanged.
      int count = await Utils.M($"DepartmentMapping", where.Substring(5).Replace("NULL", "0"));
      return count;
    }
    private async static Task<DepartmentMapping> DepartmentMappingData(DepartmentMapping DepartmentMapping)
    {
      List<DepartmentMapping> currentval = await CRUD.DepartmentMapping(DepartmentMapping.EntryID);
      // Any result other than exactly one row, including none, throws.
      if (currentval == null || currentval.Count != 1) throw new Exception($"Error reading record");
      DepartmentMapping currentData = currentval[0];
      // The caller must send back the SysRowVersion it read; any difference means the row changed
      // since then.
      if (currentData.SysRowVersion != DepartmentMapping.SysRowVersion) throw new Exception("Row was updated by another user.");
      // The extra checks apply only when UpdatedBy and CreatedBy are both set and differ;
      // otherwise the stored row is returned at once.
      if (DepartmentMapping.UpdatedBy != null && currentData.CreatedBy != null && currentData.CreatedBy.Value != DepartmentMapping.UpdatedBy.Value)
      {
        var usrs = await DTO.Config($"WITH UsersChanged AS(SELECT TOP 1 CreatedBy FROM auditColumnChange WHERE TableName = 'DepartmentMapping' AND ColumnName = 'EntryID' AND ColumnValue = @EntryID ORDER BY EntryID DESC) SELECT ConfigValue AS MANAGERUSERID FROM config WHERE configName = 'EmployeesViewer' AND EXISTS(SELECT * FROM UsersChanged WHERE CreatedBy = {DepartmentMapping.UpdatedBy.Value.ToString()})ORDER BY ConfigValue");
        // Any config row returned allows the change without the department check.
        if (usrs != null && usrs.Count > 0)
        {
          return currentData;
        }
        var mappedusers = await DTO.UserData($"SELECT UserEntryID, LoginName, LocationFK, CountryFK, e.ShortName EmployeeName, EMailAddress,REPLACE(ISNULL(e.ShowOnOrgChart, e.AllowToLogin),'0','false') IsActive,REPLACE(e.Deleted,'0','false') IsDeleted FROM UserData INNER JOIN Employee e ON e.EmployeeID = UserDataEmployeeFK WHERE UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "NULL")} AND SessionId = {Utils.GetSessionValue(Sessions.SessionID, "NULL")} AND EXISTS(SELECT * FROM auditTableChange WHERE TableName = 'UserData' AND RowKey = {currentData.CreatedBy.Value.ToString()} AND CreatedBy = 1 AND ActionType = 1)");
        // The department check runs only when the first user row is active and not deleted;
        // otherwise the method falls through and returns the row.
        if (mappedusers != null && mappedusers.Count > 0 && mappedusers[0].IsActive && !mappedusers[0].IsDeleted)
        {
          bool sameDepartment = false;
          DataTable dt = await Utils.GetDTAsync($"SELECT 1 FROM Employee WHERE EmployeeID = {DepartmentMapping.UpdatedBy.Value.ToString()} AND DepartmentFK = (SELECT DepartmentFK FROM Employee WHERE EmployeeID = {currentData.CreatedBy.Value.ToString()})", false, "", "");

          if (dt != null && dt.Rows.Count > 0)
          {
            // A first cell other than "0" counts as the same department; an empty result leaves
            // sameDepartment false, and the edit is refused.
            sameDepartment = dt.Rows[0][0].ToString() != "0";
          }
          if (sameDepartment == false)
          {
            throw new Exception("Update failed! Row was created by a another user.");
          }
          dt = null;
        }
        usrs = null;
        mappedusers = null;
      }
      return currentData;
    }
  }
}
