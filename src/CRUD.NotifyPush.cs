/*
 * Provides insert, update, delete and lookups for NotifyPush by concatenating SQL fragments and
 * handing them to Utils helpers, with DTO.NotifyPush mapping each reader. Update and Delete await
 * BusinessLogic.ValidateBeforePost and then ValidateConcurrency. ValidateConcurrency reloads the
 * row through NotifyPush(int), demands a matching SysRowVersion and checks whether a non-creator
 * may edit. Update writes only columns whose converted text differs from the stored row and
 * returns null when nothing changed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
  public partial class CRUD
  {
    /// <summary>
    /// Builds four parallel lists per column: names, values, SET assignments and a criteria over
    /// SenderFK, ReceiverFK and NextSendDate, then passes them to Utils.I for the NotifyPush table.
    /// UpdatedBy and UpdatedOn are always written as null and IsDeleted as 0, whatever the object
    /// holds.
    /// </summary>
    public static async Task<List<NotifyPush>> Insert(NotifyPush c)
    {
      await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Create);
      // - Insert
      string columns = "";
      string criteria = "";
      string value = "";
      string values = "";
      string assignments = "";

      // Data preparation
      value = Utils.valNull(c.SenderFK.ToString(CultureInfo.InvariantCulture), true);
      criteria += " AND [SenderFK] = " + value;
      values += ", " + value;
      columns += ", [SenderFK]";
      assignments += ", [SenderFK] = " + value;
      value = Utils.valNull(c.ReceiverFK.ToString(CultureInfo.InvariantCulture), true);
      criteria += " AND [ReceiverFK] = " + value;
      values += ", " + value;
      columns += ", [ReceiverFK]";
      assignments += ", [ReceiverFK] = " + value;
      // DateSent is inserted and assigned but does not appear in the criteria text.
      value = Utils.valNull(Utils.ToDateString(c.DateSent));
      values += ", " + value;
      columns += ", [DateSent]";
      assignments += ", [DateSent] = " + value;
      value = Utils.valNull(Utils.ToDateString(c.NextSendDate));
      criteria += " AND [NextSendDate] = " + value;
      values += ", " + value;
      columns += ", [NextSendDate]";
      assignments += ", [NextSendDate] = " + value;
      value = Utils.valNull(c.CreatedBy.ToString(), true);
      values += ", " + value;
      columns += ", [CreatedBy]";
      assignments += ", [CreatedBy] = " + value;
      value = Utils.valNull(Utils.ToDateString(c.CreatedOn));
      values += ", " + value;
      columns += ", [CreatedOn]";
      assignments += ", [CreatedOn] = " + value;
      value = "null";
      values += ", " + value;
      columns += ", [UpdatedBy]";
      assignments += ", [UpdatedBy] = " + value;
      value = "null";
      values += ", " + value;
      columns += ", [UpdatedOn]";
      assignments += ", [UpdatedOn] = " + value;
      value = "0";
      values += ", " + value;
      columns += ", [IsDeleted]";
      assignments += ", [IsDeleted] = " + value;

      // Substring(2) removes the leading ', ' and Substring(5) removes the leading ' AND '.
      // Example: ' AND [SenderFK] = 1 AND [ReceiverFK] = 2' becomes '[SenderFK] = 1 AND
      // [ReceiverFK] = 2'. The Replace then turns any ' OR ' into ' AND '.
      SqlDataReader dr = await Utils.I("NotifyPush", columns.Substring(2), values.Substring(2), assignments.Substring(2), criteria.Substring(5).Replace(" OR ", " AND "));
      return DTO.NotifyPush(dr);
    }
    /// <summary>
    /// Reads the default page, using Utils.PageNumberDefault and Utils.PageSizeDefault with an
    /// empty search string.
    /// </summary>
    public static async Task<List<NotifyPush>> NotifyPush()
    {
      SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.NotifyPush.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
      return DTO.NotifyPush(dr);
    }
    /// <summary>
    /// Reads vw_NotifyPush by EntryID, with the int written in the invariant culture so the SQL
    /// gets plain digits. ValidateConcurrency depends on this returning exactly one row.
    /// </summary>
    public static async Task<List<NotifyPush>> NotifyPush(int d)
    {
      SqlDataReader dr = await Utils.V("SELECT * FROM vw_NotifyPush WHERE [EntryID] = " + d.ToString(CultureInfo.InvariantCulture));
      return DTO.NotifyPush(dr);
    }
    /// <summary>
    /// Each argument is either the word null, in any letter case, or a value that must parse:
    /// integers for the two keys and a DateTime for NextSendDate. Anything else throws before any
    /// SQL is built, and a null reference throws NullReferenceException at ToLower.
    /// </summary>
    public static async Task<List<NotifyPush>> NotifyPush(string senderFK, string receiverFK, string nextSendDate)
    {
      int number;
      DateTime date;
      if (senderFK.ToLower() != "null" && !int.TryParse(senderFK, out number))
      {
        throw new Exception("Invalid SenderFK value.");
      }
      if (receiverFK.ToLower() != "null" && !int.TryParse(receiverFK, out number))
      {
        throw new Exception("Invalid ReceiverFK value.");
      }
      if (nextSendDate.ToLower() != "null" && !DateTime.TryParse(nextSendDate, out date))
      {
        throw new Exception("Invalid NextSendDate value.");
      }
      // The word null becomes IS NULL, because = NULL does not match under standard SQL null
      // rules. Example: senderFK 'NULL' and receiverFK '7' give [SenderFK] IS NULL AND
      // [ReceiverFK] = 7. The date text keeps the caller's form, with each single quote doubled
      // before it is wrapped in quotes.
      SqlDataReader dr = await Utils.V("SELECT * FROM vw_NotifyPush WHERE [SenderFK]" + (senderFK.ToLower() == "null" ? " IS NULL" : " = " + senderFK) + " AND [ReceiverFK]" + (receiverFK.ToLower() == "null" ? " IS NULL" : " = " + receiverFK) + " AND [NextSendDate]" + (nextSendDate.ToLower() == "null" ? " IS NULL" : " = '" + nextSendDate.Replace("'", "''") + "'"));
      return DTO.NotifyPush(dr);
    }
    /// <summary>
    /// Reads the stored row first, so a stale SysRowVersion or a refused cross-user edit throws
    /// before any SQL is built.
    /// </summary>
    public static async Task<List<NotifyPush>> Update(NotifyPush c)
    {
      await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Edit);
      // - Update
      string changes = "";
      string criteria = "";
      string value = "";
      string oldValue = "";

      NotifyPush original = await ValidateConcurrency(c);

      // Data preparation
      value = Utils.valNull(c.EntryID.ToString(CultureInfo.InvariantCulture), true);
      // The criteria identifies the row by EntryID alone.
      criteria += " AND [EntryID] = " + value;

      // Each column is converted the same way on both sides before comparing, so only real
      // differences enter changes. CreatedBy and CreatedOn are never compared and cannot be
      // changed here.
      value = Utils.valNull(c.SenderFK.ToString(CultureInfo.InvariantCulture), true);
      oldValue = Utils.valNull(original.SenderFK.ToString(CultureInfo.InvariantCulture), true);
      if (value != oldValue) changes += ", [SenderFK] = " + value;
      value = Utils.valNull(c.ReceiverFK.ToString(CultureInfo.InvariantCulture), true);
      oldValue = Utils.valNull(original.ReceiverFK.ToString(CultureInfo.InvariantCulture), true);
      if (value != oldValue) changes += ", [ReceiverFK] = " + value;
      value = Utils.valNull(Utils.ToDateString(c.DateSent));
      oldValue = Utils.valNull(Utils.ToDateString(original.DateSent));
      if (value != oldValue) changes += ", [DateSent] = " + value;
      value = Utils.valNull(Utils.ToDateString(c.NextSendDate));
      oldValue = Utils.valNull(Utils.ToDateString(original.NextSendDate));
      if (value != oldValue) changes += ", [NextSendDate] = " + value;
      value = Utils.valNull(c.UpdatedBy.ToString(), true);
      oldValue = Utils.valNull(original.UpdatedBy.ToString(), true);
      if (value != oldValue) changes += ", [UpdatedBy] = " + value;
      value = Utils.valNull(Utils.ToDateString(c.UpdatedOn));
      oldValue = Utils.valNull(Utils.ToDateString(original.UpdatedOn));
      if (value != oldValue) changes += ", [UpdatedOn] = " + value;
      value = Utils.valNull(c.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
      oldValue = Utils.valNull(original.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
      if (value != oldValue) changes += ", [IsDeleted] = " + value;

      // Returning null skips Utils.K and also keeps changes.Substring(2) from running on an empty
      // string, which would throw.
      if (changes == "")
      {
        // No changes were made
        return null;
      }

      SqlDataReader dr = await Utils.K("NotifyPush", changes.Substring(2), criteria.Substring(5).Replace(" OR ", " AND "));
      return DTO.NotifyPush(dr);

    }
    /// <summary>
    /// Runs the same concurrency and permission check as Update, then passes an EntryID-only
    /// criteria to Utils.M and returns its integer.
    /// </summary>
    public static async Task<int> Delete(NotifyPush c)
    {
      await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Delete);
      string criteria = "";
      string value = "";

      NotifyPush original = await ValidateConcurrency(c);

      // Data preparation
      value = c.EntryID.ToString(CultureInfo.InvariantCulture);
      // An empty EntryID text becomes the literal null in the criteria.
      if (string.IsNullOrEmpty(value)) value = "null";
      criteria += " AND [EntryID] = " + value;

      int result = await Utils.M("NotifyPush", criteria.Substring(5).Replace(" OR ", " AND "));
      return result;
    }
    /// <summary>
    /// Throws when the row is not found exactly once or when its SysRowVersion differs from the
    /// caller's copy; otherwise returns the stored row.
    /// </summary>
    public static async Task<NotifyPush> ValidateConcurrency(NotifyPush c)
    {
      List<NotifyPush> records = await NotifyPush(c.EntryID);
      if (records == null || records.Count != 1) throw new Exception("Record was deleted by another user.");
      NotifyPush current = records[0];
      if (current.SysRowVersion != c.SysRowVersion) throw new Exception("Another user has updated this record.");

      // Applies only when UpdatedBy and the stored CreatedBy are both set and differ. An
      // ALLOW_USER_TO_EDIT_OTHERS_RECORD config for the updater skips the rest. Otherwise, if the
      // session user is found active and not deleted, fn_CanEditOthersRecord decides, and a
      // missing result or '0' throws.
      if (c.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != c.UpdatedBy.Value)
      {
        List<Config> configs = await DTO.Config("EntryID = " + c.UpdatedBy.Value.ToString() + " AND GroupName = 'ALLOW_USER_TO_EDIT_OTHERS_RECORD'");
        if (configs == null || configs.Count == 0)
        {
          List<UserData> users = await DTO.UserData("UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "  AND SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "null") + " AND IsActive = " + 1.ToString() + " AND IsApproved = " + 1.ToString());
          if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
          {
            DataTable permission = await Utils.GetDTAsync("SELECT dbo.fn_CanEditOthersRecord(" + c.UpdatedBy.Value.ToString() + ", " + current.CreatedBy.Value.ToString() + ", 'NotifyPush')", false, "", "");
            if (permission == null || permission.Rows.Count == 0 || permission.Rows[0][0].ToString() == "0")
            {
              throw new Exception("You don't have permission to edit others record.");
            }
          }
        }
      }

      return current;
    }
  }
}
