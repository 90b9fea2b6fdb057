/*
 * Reads DetainedSuspect rows by id, by a pair of keys or through the paged DetainedSuspect.ALL
 * query with optional extra text, and inserts new DetainedSuspectAttachment rows. Every read
 * builds SQL text, passes it to Utils.V and maps the result through DTO.DetainedSuspect. The
 * overload taking an existing DetainedSuspect reloads the stored row, enforces its row version and
 * applies a creator/manager permission check before returning it. The attachment create runs
 * BusinessLogic.ValidateBeforePost first, then fills column, value, assignment and key lists side
 * by side for Utils.I.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Globalization;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
  public partial class CRUD
  {
    public static async Task<List<DetainedSuspect>> DetainedSuspect(int id)
    {
      // The id is formatted with the invariant culture, so the literal is plain digits whatever
      // the server locale, e.g. 42 gives "... EntryID = 42".
      var result = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM dbo.tblDetainedSuspect DetainedSuspect WHERE DetainedSuspect.EntryID = " + id.ToString(CultureInfo.InvariantCulture));
      return DTO.DetainedSuspect(result);
    }

    public static async Task<List<DetainedSuspect>> DetainedSuspect(string userEntryID, string detainedSuspectFK)
    {
      checked {
        // Each argument must be an integer string or the word null in any letter case, appended
        // unquoted; anything else throws before SQL is built, and a null reference throws at
        // ToLower.
        if (userEntryID.ToLower() != "null" && !int.TryParse(userEntryID, out int _))
          throw new Exception("Inavlid parameter - " + nameof (userEntryID));
        if (detainedSuspectFK.ToLower() != "null" && !int.TryParse(detainedSuspectFK, out int _))
          throw new Exception("Inavlid parameter - " + nameof (detainedSuspectFK));
        // userEntryID is tested against the DetainedSuspectFK column and detainedSuspectFK against
        // EntryID. SQL reads this as (1=1 AND first) OR second, so ("7","9") returns rows with
        // DetainedSuspectFK 7 or EntryID 9.
        var result = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM dbo.tblDetainedSuspect DetainedSuspect WHERE 1=1 AND DetainedSuspect.DetainedSuspectFK = " + userEntryID + " OR DetainedSuspect.EntryID = " + detainedSuspectFK);
        return DTO.DetainedSuspect(result);
      }
    }

    public static async Task<List<DetainedSuspect>> DetainedSuspect(string filter, string userEntryID, int entryID, int top, int offset)
    {
      if (userEntryID.ToLower() != "null" && !int.TryParse(userEntryID, out int _))
        throw new Exception("Inavlid parameter - " + nameof (userEntryID));
      // Both extra conditions are appended after the ALL text, each joined with OR.
      var result = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DetainedSuspect.ALL(filter, top, offset) + " OR DetainedSuspect.UserEntryID = " + userEntryID + " OR DetainedSuspect.EntryID = " + entryID.ToString(CultureInfo.InvariantCulture));
      return DTO.DetainedSuspect(result);
    }

    public static async Task<List<DetainedSuspect>> DetainedSuspect(string filter, int top, int offset)
    {
      var result = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DetainedSuspect.ALL(filter, top, offset));
      return DTO.DetainedSuspect(result);
    }

    public static async Task<List<DetainedSuspect>> DetainedSuspect(string filter, int top, int offset, string suffix)
    {
      // suffix is appended verbatim, so it goes through only when IsFilterCondition accepts it;
      // otherwise "Invalid filter" is thrown and nothing is sent.
      if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
      var result = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DetainedSuspect.ALL(filter, top, offset) + suffix);
      return DTO.DetainedSuspect(result);
    }

    public static async Task<DetainedSuspect> DetainedSuspect(DetainedSuspect oldDetainedSuspect)
    {
      List<DetainedSuspect> dbDetainedSuspects = await CRUD.DetainedSuspect(oldDetainedSuspect.EntryID);
      if (dbDetainedSuspects == null || dbDetainedSuspects.Count != 1)
        throw new Exception("Record not found");
      DetainedSuspect dbDetainedSuspect = dbDetainedSuspects[0];
      // Optimistic concurrency: the caller's SysRowVersion must equal the stored one, so a record
      // read before another save cannot be written back.
      if (dbDetainedSuspect.SysRowVersion != oldDetainedSuspect.SysRowVersion)
        throw new Exception("Another user has modified this record");
      // The permission check runs only when UpdatedBy and CreatedBy are both set and differ;
      // self-edits and records missing either value return at once.
      if (oldDetainedSuspect.UpdatedBy.HasValue && dbDetainedSuspect.CreatedBy.HasValue && dbDetainedSuspect.CreatedBy.Value != oldDetainedSuspect.UpdatedBy.Value)
      {
        // Any Config row for the updating user ends the check and grants access.
        if ((await DTO.Config("EntryID = " + oldDetainedSuspect.UpdatedBy.Value.ToString() + " OR MainConfigFK = "))?.Count > 0)
          return dbDetainedSuspect;
        // Session values default to the text null when absent. Only the first returned UserData
        // row is inspected below.
        List<UserData> source = await DTO.UserData("UserData.EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND UserData.SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + " OR UserData.EntryID = " + dbDetainedSuspect.CreatedBy.Value.ToString() + " AND UserData.IsManager = " + 1.ToString() + " AND UserData.IsActive = " + 1.ToString());
        // With no user row, or an inactive or deleted first row, the UserMap test is skipped and
        // the record is returned.
        if (source != null && source.Count > 0 && (source[0].IsActive && !source[0].IsDeleted))
        {
          DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT EntryID FROM UserMap WHERE (UserMap.ManagerEntryID = " + oldDetainedSuspect.UpdatedBy.Value.ToString() + " AND UserMap.ManageeEntryID = " + dbDetainedSuspect.CreatedBy.Value.ToString() + ") AND UserMap.IsActive = 1", false, "", "");
          // Access needs an active UserMap row with UpdatedBy as manager and CreatedBy as managee;
          // no row, or a first cell reading False, throws.
          if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "False")
            throw new Exception("You are not authorised to modify this record");
        }
      }
      return dbDetainedSuspect;
    }

    public static async Task<List<DetainedSuspect>> DetainedSuspect()
    {
      // Passes an empty filter with Utils.PageNumberDefault and Utils.PageSizeDefault as ALL's top
      // and offset.
      return DTO.DetainedSuspect(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DetainedSuspect.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
    }

    public static async Task<List<DetainedSuspectAttachment>> DetainedSuspectAttachment(DetainedSuspectAttachment DetainedSuspectAttachment)
    {
      await BusinessLogic.ValidateBeforePost(DetainedSuspectAttachment, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
      // str1 collects " AND col = v" key conditions, str2 the column list, str3 the value list and
      // str5 " ,col = v" assignments; each piece starts with a separator trimmed once at the end.
      string str1 = "";
      string str2 = "";
      string str3 = "";
      string str4 = "";
      string str5 = "";
      checked {
        string str6 = ErpWeb.Services.MyCode.Utils.valNull(DetainedSuspectAttachment.DetainedSuspectFK.ToString(CultureInfo.InvariantCulture), true);
        // Only DetainedSuspectFK and Filename enter the key conditions in str1.
        str1 = str1 + " AND DetainedSuspectFK = " + str6;
        str3 = str3 + ", " + str6;
        str2 += ", DetainedSuspectFK";
        str5 = str5 + " ,DetainedSuspectFK = " + str6;
        string str7 = ErpWeb.Services.MyCode.Utils.valNull(DetainedSuspectAttachment.Filename);
        str1 = str1 + " AND Filename = " + str7;
        str3 = str3 + ", " + str7;
        str2 += ", Filename";
        str5 = str5 + " ,Filename = " + str7;
        string str8 = ErpWeb.Services.MyCode.Utils.valNull(DetainedSuspectAttachment.FileSize.ToString(), true);
        str3 = str3 + ", " + str8;
        str2 += ", FileSize";
        str5 = str5 + " ,FileSize = " + str8;
        string str9 = ErpWeb.Services.MyCode.Utils.valNull(DetainedSuspectAttachment.MimeType);
        str3 = str3 + ", " + str9;
        str2 += ", MimeType";
        str5 = str5 + " ,MimeType = " + str9;
        string str10 = ErpWeb.Services.MyCode.Utils.valNull(DetainedSuspectAttachment.Notes);
        str3 = str3 + ", " + str10;
        str2 += ", Notes";
        str5 = str5 + " ,Notes = " + str10;
        string str11 = ErpWeb.Services.MyCode.Utils.valNull(DetainedSuspectAttachment.AttachmentType.ToString(), true);
        str3 = str3 + ", " + str11;
        str2 += ", AttachmentType";
        str5 = str5 + " ,AttachmentType = " + str11;
        string str12 = ErpWeb.Services.MyCode.Utils.valNull(DetainedSuspectAttachment.CreatedBy.ToString(), true);
        str3 = str3 + ", " + str12;
        str2 += ", CreatedBy";
        str5 = str5 + " ,CreatedBy = " + str12;
        string str13 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DetainedSuspectAttachment.CreatedOn));
        str3 = str3 + ", " + str13;
        str2 += ", CreatedOn";
        str5 = str5 + " ,CreatedOn = " + str13;
        // On create UpdatedOn and UpdatedBy are always written as NULL and IsDeleted as 0,
        // whatever the incoming object holds.
        str3 = str3 + ", " + "NULL";
        str2 += ", UpdatedOn";
        str5 = str5 + " ,UpdatedOn = " + "NULL";
        str3 = str3 + ", " + "NULL";
        str2 += ", UpdatedBy";
        str5 = str5 + " ,UpdatedBy = " + "NULL";
        str3 = str3 + ", " + "0";
        str2 += ", IsDeleted";
        str5 = str5 + " ,IsDeleted = " + "0";
        // Substring(2) drops the leading ", " or " ," and Substring(5) the leading " AND ", e.g.
        // ", DetainedSuspectFK, Filename, ..." becomes "DetainedSuspectFK, Filename, ...".
        SqlDataReader result = await ErpWeb.Services.MyCode.Utils.I("DetainedSuspectAttachment", str2.Substring(2), str3.Substring(2), str5.Substring(2), str1.Substring(5).Replace(" ,", " "));
        return DTO.DetainedSuspectAttachment(result);
      }
    }
  }
}
