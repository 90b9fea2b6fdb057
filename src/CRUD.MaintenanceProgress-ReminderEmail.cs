/*
 * Reads maintenance-progress rows and inserts reminder-email rows. It does both by assembling SQL
 * text from parameters, passing it to Utils helpers, and mapping the returned readers to model
 * lists with the DTO class. The read overloads differ only in how the text is built: a paged ALL
 * query from the model, a lookup by EntryID, a three-value match, or ALL plus an extra condition
 * that IsFilterCondition must accept. Update reloads the stored row through the EntryID overload,
 * so that overload must return exactly one row, and it compares SysRowVersion before any
 * permission lookups run. SendReminderEmailOnCreate validates with BusinessLogic first, then
 * builds parallel column, value, update and filter strings for Utils.I.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
  public partial class CRUD
  {
    /// <summary>
    /// Only the query source differs from the other readers. It is the model's ALL text with Utils'
    /// default page number and page size.
    /// </summary>
    public static async Task<List<MaintenanceProgress>> MaintenanceProgress()
    {
      SqlDataReader item = await Utils.V(ErpWeb.Services.Models.MaintenanceProgress.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
      return DTO.MaintenanceProgress(item);
    }

    public static async Task<List<MaintenanceProgress>> MaintenanceProgress(int ID)
    {
      // EntryID is formatted with the invariant culture, so the number is written without
      // culture-specific separators. A list is returned rather than one item, and Update treats
      // any count other than one as not found.
      SqlDataReader item = await Utils.V("SELECT * from viewMaintenanceProgress where EntryID=" + ID.ToString(CultureInfo.InvariantCulture));
      return DTO.MaintenanceProgress(item);
    }

    public static async Task<List<MaintenanceProgress>> MaintenanceProgress(
      string IsClosed,
      string SaveType,
      string Show)
    {
      // Each argument must be the letter n (in any case) or parse as its type, or an exception is
      // thrown before any text is built. For example, IsClosed "1" passes int.TryParse, "N" passes
      // the first test, and "yes" fails both and throws "IsClosed wasn't valid". Of the three
      // values, only Show is wrapped in single quotes in the query.
      if (IsClosed.ToLower() != "n" && !int.TryParse(IsClosed, out int _))
        throw new Exception("IsClosed wasn't valid");
      if (SaveType.ToLower() != "n" && !int.TryParse(SaveType, out int _))
        throw new Exception("SaveType wasn't valid");
      if (Show.ToLower() != "n" && !DateTime.TryParse(Show, out DateTime _))
        throw new Exception("Show wasn't valid");
      SqlDataReader item = await Utils.V("SELECT * from viewMaintenanceProgress where IsClosed=" + IsClosed + " and SaveType=" + SaveType + " and Show='" + Show + "'");
      return DTO.MaintenanceProgress(item);
    }

    /// <summary>
    /// MaxRetries and MaxItemsPerRetry go into ALL in the same positions where the first overload
    /// passes the default page number and page size.
    /// </summary>
    public static async Task<List<MaintenanceProgress>> MaintenanceProgress(
      string Filter,
      int MaxRetries,
      int MaxItemsPerRetry)
    {
      SqlDataReader item = await Utils.V(ErpWeb.Services.Models.MaintenanceProgress.ALL(Filter, MaxRetries, MaxItemsPerRetry));
      return DTO.MaintenanceProgress(item);
    }

    public static async Task<List<MaintenanceProgress>> MaintenanceProgress(
      string Filter,
      int MaxRetries,
      int MaxItemsPerRetry,
      string Additional)
    {
      // Additional is appended directly after the ALL text, so IsFilterCondition must accept it
      // first. A rejected string throws "Invalid filter" and nothing is queried.
      if (!IsFilterCondition(Additional)) throw new Exception("Invalid filter");
      SqlDataReader item = await Utils.V(ErpWeb.Services.Models.MaintenanceProgress.ALL(Filter, MaxRetries, MaxItemsPerRetry) + Additional);
      return DTO.MaintenanceProgress(item);
    }

    public static async Task<List<MaintenanceProgress>> WhereClosedAndNotExecuted(
      string Additional,
      string Condition,
      int SiteByUser,
      int MaxRetries,
      int MaxItemsPerRetry)
    {
      // Appends a site condition after the ALL text: SiteFK is null, or whatever Condition adds,
      // or SiteFK equals SiteByUser in invariant format. Condition is inserted raw between "SiteFK
      // IS NULL " and "OR", with no separator added after it.
      SqlDataReader item = await Utils.V(ErpWeb.Services.Models.MaintenanceProgress.ALL(Additional, MaxRetries, MaxItemsPerRetry) + " AND (SiteFK IS NULL " + Condition + "OR SiteFK=" + SiteByUser.ToString(CultureInfo.InvariantCulture));
      return DTO.MaintenanceProgress(item);
    }

    /// <summary>
    /// Loads the stored row for item.EntryID and checks it against the caller's copy before an
    /// update goes ahead. It returns the stored row, not item, and writes nothing itself.
    /// </summary>
    public static async Task<MaintenanceProgress> Update(
      MaintenanceProgress item)
    {
      var MainProgress = await CRUD.MaintenanceProgress(item.EntryID);
      // A null result, or any count other than one (no rows or duplicate rows), is treated as not
      // found.
      if (MainProgress == null || MainProgress.Count != 1)
        throw new Exception("Task item not found.");
      var ResultsPrevious = MainProgress[0];
      // Optimistic concurrency check: the caller's SysRowVersion must equal the stored one, so a
      // row changed since the caller read it is rejected.
      if (ResultsPrevious.SysRowVersion != item.SysRowVersion)
        throw new Exception("Task item already updated by another user. Please refresh and retry changes.");
      // The permission checks run only when UpdatedBy and the stored CreatedBy both have values
      // and differ. An update by the creator, or one with either value missing, goes straight to
      // the return.
      if (item.UpdatedBy.HasValue && ResultsPrevious.CreatedBy.HasValue && ResultsPrevious.CreatedBy.Value != item.UpdatedBy.Value)
      {
        List<Config> ConfigList = await DTO.Config("(Select top 1 DefaultRole from config where entryid=" + item.UpdatedBy.Value.ToString() + ")");
        // Any Config row found for the updater ends the checks and returns the stored row.
        if (ConfigList != null && ConfigList.Count > 0)
          return ResultsPrevious;
        List<UserData> UserDataList = await DTO.UserData("(Select top 1 Sys_CreatedOn from config where entryid=" + Utils.GetSessionValue(Sessions.UserEntryID, "n") + ") and (Select top 1 SessionID from config where entryid=" + Utils.GetSessionValue(Sessions.SessionID, "n") + ") and IsNULL((Select top 1 UserLevel from config where entryid=" + ResultsPrevious.CreatedBy.Value.ToString() + "),0) >= " + 1.ToString() + " and IsNULL((Select top 1 UserLevel from config where entryid=0),0) >= " + 1.ToString());
        // The department lookup runs only when the first UserData row is active and not deleted.
        // Otherwise no exception is thrown and the stored row is returned.
        if (UserDataList != null && UserDataList.Count > 0 && UserDataList[0].IsActive && !UserDataList[0].IsDeleted)
        {
          DataTable CreatedByDepartment = await Utils.GetDTAsync("select top 1 DepartmentFK from viewconfig where entryid IN (" + item.UpdatedBy.Value.ToString() + ", " + ResultsPrevious.CreatedBy.Value.ToString() + ")", false, "", "");
          // No row, or a first column whose text is "0", is treated as insufficient rights and
          // throws.
          if (CreatedByDepartment == null || CreatedByDepartment.Rows.Count == 0 || CreatedByDepartment.Rows[0][0].ToString() == "0")
            throw new Exception("You do not have sufficient rights to update Maintenance Progress item(s) created by these users.");
        }
      }
      return ResultsPrevious;
    }

    public static async Task<List<ReminderEmail>> SendReminderEmailOnCreate(
      ReminderEmail item)
    {
      // Validation runs before any strings are built, so a failed check means no insert is
      // attempted.
      await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);
      // These strings grow in step. Each field appends ", name" and ", value" and ", name=value",
      // and key fields also append " and name=value". Every piece therefore starts with a
      // separator, which is cut off at the end.
      string FieldNames = "";
      string Filter = "";
      string Value = "";
      string Values = "";
      string Updates = "";
      Value = Utils.valNull(item.ChatUserFK.ToString(CultureInfo.InvariantCulture), true);
      // Only chatuserfk and emailaddress go into Filter, so these two are the match condition
      // passed along with the insert data.
      Filter = Filter + " and chatuserfk=" + Value;
      Values = Values + ", " + Value;
      FieldNames += ", chatuserfk";
      Updates = Updates + ", chatuserfk=" + Value;
      Value = Utils.valNull(item.Emailaddress);
      Filter = Filter + " and emailaddress=" + Value;
      Values = Values + ", " + Value;
      FieldNames += ", emailaddress";
      Updates = Updates + ", emailaddress=" + Value;
      Value = Utils.valNull(item.CreatedBy.ToString(), true);
      Values = Values + ", " + Value;
      FieldNames += ", createdby";
      Updates = Updates + ", createdby=" + Value;
      Value = Utils.valNull(Utils.ToDateString(item.CreatedOn));
      Values = Values + ", " + Value;
      FieldNames += ", CreatedOn";
      Updates = Updates + ", CreatedOn=" + Value;
      // The remaining columns get fixed literals rather than values taken from item.
      Value = "n";
      Values = Values + ", " + Value;
      FieldNames += ", sys_createdfrom";
      Updates = Updates + ", sys_createdfrom=" + Value;
      Value = "n";
      Values = Values + ", " + Value;
      FieldNames += ", sys_updatedfrom";
      Updates = Updates + ", sys_updatedfrom=" + Value;
      Value = "0";
      Values = Values + ", " + Value;
      FieldNames += ", raise_saveas";
      Updates = Updates + ", raise_saveas=" + Value;
      // Substring(2) drops the leading ", " from the list strings and Substring(5) drops the
      // leading " and " from Filter. Both cuts are valid because every field above appends
      // unconditionally, so no string is shorter than its separator.
      SqlDataReader item1 = await Utils.I("[TableName]", FieldNames.Substring(2), Values.Substring(2), Updates.Substring(2), Filter.Substring(5).Replace("\x0015raise_saveas,", ""));
      return DTO.ReminderEmail(item1);
    }
  }
}
