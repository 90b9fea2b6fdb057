/*
 * Provides the edit, delete and select operations for rows of tblNoncorporateLocationAttachment by
 * building SQL text. Edit and Delete first run BusinessLogic.ValidateBeforePost and then load the
 * stored row through the NoncorporateLocationAttachment(myClass) check, which rejects a stale
 * SysRowVersion and, in some cases, an editor who is not the creator. Edit compares each field's
 * formatted value with the stored one and sends only the columns that differ. The select overloads
 * query by entry ID, by a paged ALL query, or by ALL plus a where or order-by fragment that must
 * pass a pattern check.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
  public partial class CRUD
  {
    public async static Task<List<NoncorporateLocationAttachment>> Edit(NoncorporateLocationAttachment myClass)
    {
      SqlDataReader readSqlDatareader = null;
      string body = "", body2 = "", s1 = "", s2 = "";
      // Validation runs before the stored row is loaded, so a rejected post never reaches the
      // concurrency and permission checks.
      await BusinessLogic.ValidateBeforePost(myClass, Utils.CrudAction.Edit);

      NoncorporateLocationAttachment currentData = await NoncorporateLocationAttachment(myClass);

      // body2 collects conditions that each start with " and ", and Substring(5) later removes the
      // first one; body collects ", column = value" pairs, and Substring(2) removes the leading
      // comma and space.
      s1 = Utils.valNull(myClass.EntryID.ToString(CultureInfo.InvariantCulture), true); body2 += " and " + "EntryID = " + s1;
      s1 = Utils.valNull(myClass.NoncorporateLocationFK.ToString(CultureInfo.InvariantCulture), true);
      s2 = Utils.valNull(currentData.NoncorporateLocationFK.ToString(CultureInfo.InvariantCulture), true);
      // A column is added only when its formatted new value differs from the stored one. For
      // example, if only Notes changes, body is ", Notes = …", which is trimmed to "Notes = …".
      if (s1 != s2) body += ", " + "NoncorporateLocationFK = " + s1;
      s1 = Utils.valNull(myClass.Filename);
      s2 = Utils.valNull(currentData.Filename);
      if (s1 != s2) body += ", " + "Filename = " + s1;
      s1 = Utils.valNull(myClass.FileSize.ToString(), true);
      s2 = Utils.valNull(currentData.FileSize.ToString(), true);
      if (s1 != s2) body += ", " + "FileSize = " + s1;
      s1 = Utils.valNull(myClass.MimeType);
      s2 = Utils.valNull(currentData.MimeType);
      if (s1 != s2) body += ", " + "MimeType = " + s1;
      s1 = Utils.valNull(myClass.Notes);
      s2 = Utils.valNull(currentData.Notes);
      if (s1 != s2) body += ", " + "Notes = " + s1;
      s1 = Utils.valNull(myClass.AttachmentType.ToString(), true);
      s2 = Utils.valNull(currentData.AttachmentType.ToString(), true);
      if (s1 != s2) body += ", " + "AttachmentType = " + s1;
      s1 = Utils.valNull(myClass.UpdatedBy.ToString(), true);
      s2 = Utils.valNull(currentData.UpdatedBy.ToString(), true);
      if (s1 != s2) body += ", " + "UpdatedBy = " + s1;
      // UpdatedOn is compared through ToDateString, so a change that leaves that text the same is
      // not sent.
      s1 = Utils.valNull(myClass.UpdatedOn.ToDateString());
      s2 = Utils.valNull(currentData.UpdatedOn.ToDateString());
      if (s1 != s2) body += ", " + "UpdatedOn = " + s1;
      s1 = Utils.valNull(myClass.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
      s2 = Utils.valNull(currentData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
      if (s1 != s2) body += ", " + "IsDeleted = " + s1;


      // When no column changed, no statement is built and the method returns null rather than an
      // empty list.
      if (body == "") return null;
      readSqlDatareader = await Utils.K(
        "tblNoncorporateLocationAttachment",
        body.Substring(2), body2.Substring(5).Replace(" and ", " and ")
      );
      // The reader returned by Utils.K is passed to DTO.NoncorporateLocationAttachment, and the
      // resulting list is returned.
      return DTO.NoncorporateLocationAttachment(readSqlDatareader);
    }
    public async static Task<int> Delete(NoncorporateLocationAttachment myClass)
    {

      string body = "";
      string body2 = "";
      await BusinessLogic.ValidateBeforePost(myClass, Utils.CrudAction.Delete);

      // Loading the current row enforces the same version and permission checks as Edit before
      // anything is removed.
      NoncorporateLocationAttachment currentData = await NoncorporateLocationAttachment(myClass);

      body2 = myClass.EntryID.ToString(CultureInfo.InvariantCulture);
      if (string.IsNullOrEmpty(body2)) body2 = "0";

      body += " and " + "EntryID = " + body2;

      // The condition passed to Utils.M is "EntryID = n" once the leading " and " is stripped; its
      // int result is returned.
      return await Utils.M("tblNoncorporateLocationAttachment", body.Substring(5).Replace(" and ", " and "));
    }
    #region Noncorporate Location Attachment
    #region select
    public async static Task<NoncorporateLocationAttachment> NoncorporateLocationAttachment(NoncorporateLocationAttachment myClass, bool disregardChecks = false)
    {
      List<NoncorporateLocationAttachment> collection = await NoncorporateLocationAttachment(myClass.EntryID);
      // Both a missing row and more than one row for the ID are treated as bad input.
      if (collection == null || collection.Count != 1) throw new Exception("Wrong input data for select");
      NoncorporateLocationAttachment currentData = collection[0];
      // If the caller's SysRowVersion differs from the stored one, the row changed after the
      // caller read it, so an exception is thrown.
      if (myClass.SysRowVersion != currentData.SysRowVersion) throw new Exception("تم تعديل البيانات من قبل مستخدم آخر, برجاء المحاولة مؤخرا");
      // The permission path is taken only when UpdatedBy and CreatedBy both have values and
      // differ; a creator editing their own row skips it.
      if (myClass.UpdatedBy.HasValue && currentData.CreatedBy.HasValue ? currentData.CreatedBy.Value != myClass.UpdatedBy.Value : false)
      {
        // Further checks run only when the editor has no rows in tblUserAssignedUnitType.
        List<Config> userUnits = await DTO.Config("Select UnitTypeFK from dbo.tblUserAssignedUnitType where UserDataFk=" + myClass.UpdatedBy.Value.ToString());
        if (userUnits == null || userUnits.Count == 0)
        {
          // This matches the creator only if the session's UserEntryID equals either the creator's
          // EntryID or the session ID value, and only if the creator is active and not deleted.
          List<UserData> creatorData = await DTO.UserData("Select u.EntryID from dbo.tblUserData as u where 1=1 " + " and '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "' in (u.EntryID," + Utils.GetSessionValue(Sessions.SessionID, "") + ")" + " and u.EntryID=" + currentData.CreatedBy.Value.ToString() + " and u.IsActive=" + 1.ToString() + " and u.IsDeleted=" + 0.ToString());
          if (creatorData != null && creatorData.Count > 0 && creatorData[0].IsActive && !creatorData[0].IsDeleted)
          {
            // dbo.fnCanEditUserData receives the editor and the creator IDs. If the creator query
            // returned no row, this check is skipped and the row is returned.
            DataTable userData = await Utils.GetDTAsync("Select dbo.fnCanEditUserData(" + myClass.UpdatedBy.Value.ToString() + "," + currentData.CreatedBy.Value.ToString() + ")", false, "", "");
            // A missing row or an empty first cell denies the edit; any non-empty value allows it.
            if (userData == null || userData.Rows.Count == 0 || userData.Rows[0][0].ToString() == "")
            {
              throw new Exception("لا تملك صلاحية التعديل/الحذف للبيانات");
            }
          }
        }
      }
      return currentData;
    }
    public async static Task<List<NoncorporateLocationAttachment>> NoncorporateLocationAttachment(int intIndex)
    {
      // The result list is empty when no row has this EntryID.
      SqlDataReader readSqlDatareader = await Utils.V("select * from dbo.tblNoncorporateLocationAttachment where EntryID=" + intIndex.ToString(CultureInfo.InvariantCulture));
      return DTO.NoncorporateLocationAttachment(readSqlDatareader);
    }
    public async static Task<List<NoncorporateLocationAttachment>> NoncorporateLocationAttachment()
    {
      // Returns the default page with an empty search value.
      SqlDataReader readSqlDatareader = await Utils.V(ErpWeb.Services.Models.NoncorporateLocationAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
      return DTO.NoncorporateLocationAttachment(readSqlDatareader);
    }
    public async static Task<List<NoncorporateLocationAttachment>> NoncorporateLocationAttachment(string searchValue, string lastValue)
    {
      // The value "undefined", in any letter case, means no EntryID filter; any other value must
      // parse as an int.
      if (searchValue.ToLower() != "undefined" && !int.TryParse(searchValue, out int temp)) throw new Exception("Wrong Search Input");
      if (lastValue.ToLower() != "undefined" && lastValue.Length > 250) throw new Exception("invalid last value input");
      // Returns rows whose Notes value sorts at or after lastValue, optionally limited to one
      // EntryID.
      SqlDataReader readSqlDatareader = await Utils.V(
        "select * from dbo.tblNoncorporateLocationAttachment where " + (searchValue.ToLower() != "undefined" ? "EntryID=" + searchValue : "1=1")
        + " and (Notes) >= " + Utils.SingleQuotesExceptNull(lastValue)
      );
      return DTO.NoncorporateLocationAttachment(readSqlDatareader);
    }
    public async static Task<List<NoncorporateLocationAttachment>> NoncorporateLocationAttachment(string searchField, string searchValue, int start, int end)
    {
      // The search value and the start and end values are passed to ALL.
      SqlDataReader readSqlDatareader = await Utils.V(ErpWeb.Services.Models.NoncorporateLocationAttachment.ALL(searchValue, start, end));
      return DTO.NoncorporateLocationAttachment(readSqlDatareader);
    }
    public async static Task<List<NoncorporateLocationAttachment>> NoncorporateLocationAttachment(string searchField, string searchValue, string wherefield, int wherevalue, int start, int end)
    {
      // wherefield may contain only word characters, dots and square brackets, such as
      // "t.[NoncorporateLocationFK]"; null becomes "" and fails the match.
      if (!Regex.IsMatch(wherefield ?? "", @"^[\w\.\[\]]+$")) throw new Exception("Wrong where field");
      SqlDataReader readSqlDatareader = await Utils.V(ErpWeb.Services.Models.NoncorporateLocationAttachment.ALL(searchValue, start, end)
      + " and " + wherefield + " = " + wherevalue.ToString(CultureInfo.InvariantCulture));
      return DTO.NoncorporateLocationAttachment(readSqlDatareader);
    }
    public async static Task<List<NoncorporateLocationAttachment>> NoncorporateLocationAttachment(string searchField, string searchValue, int start, int end, string orederByField)
    {
      // Accepts an empty value, or an optional "order by" followed by comma-separated columns,
      // each with an optional asc or desc, such as "order by Filename desc, EntryID".
      if (!Regex.IsMatch(orederByField ?? "", @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*\s*)?$", RegexOptions.IgnoreCase)) throw new Exception("Wrong order by field");
      // The order-by text is appended directly to ALL's query, with no separator added.
      SqlDataReader readSqlDatareader = await Utils.V(ErpWeb.Services.Models.NoncorporateLocationAttachment.ALL(searchValue, start, end)
      + orederByField);
      return DTO.NoncorporateLocationAttachment(readSqlDatareader);
    }
    #endregion //select
    #endregion
  }
}
