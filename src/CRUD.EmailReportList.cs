/*
 * Reads, creates, updates and deletes EmailReportList rows by passing command text built from
 * OTWB.B pieces and row values to Utils helpers, then mapping each reader through
 * DTO.EmailReportList. Create builds column, value, assignment and key lists in step, with
 * EmailReportFK and EmailUserFK forming the key. Update and Delete validate and then call
 * CheckBeforeEdit, which reloads the row by EntryID, rejects a SysRowVersion mismatch, and runs
 * extra user checks when someone other than the creator writes. Update sends only the fields that
 * differ from the reloaded row and returns null when none do.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{


public partial class CRUD
{


 public static async Task<System.Collections.Generic.List<EmailReportList>> EmailReportListFirstPage ()
 {
  // Uses a fixed first page: an empty filter, page 1 and 25 rows, rather than the Utils default
  // page values.
  System.Data.SqlClient.SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V (ErpWeb.Services.Models.EmailReportList.ALL ("", 1, 25));
  return DTO.EmailReportList (reader);
 }



 public static async Task<System.Collections.Generic.List<EmailReportList>> EmailReportListByID (int entryID)
 {
  // CheckBeforeEdit reloads through this method. The id is formatted with the invariant culture.
  System.Data.SqlClient.SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V (global::A.OTWB.B (2445384) + entryID.ToString (CultureInfo.InvariantCulture));
  return DTO.EmailReportList (reader);
 }



 public static async Task<System.Collections.Generic.List<EmailReportList>> EmailReportListByKeys (string emailReportFK, string emailUserFK)
 {
  int parsed;
  // Each key must either equal the OTWB.B(1525) text after lowercasing or parse as an int, or it
  // throws before the query is built. A null argument throws at ToLower. parsed only receives the
  // TryParse result and is never read.
  if (emailReportFK.ToLower () != global::A.OTWB.B (1525) && ! int.TryParse (emailReportFK, out parsed)) {
   throw new System.Exception (global::A.OTWB.B (2445501));
  }
  if (emailUserFK.ToLower () != global::A.OTWB.B (1525) && ! int.TryParse (emailUserFK, out parsed)) {
   throw new System.Exception (global::A.OTWB.B (2445588));
  }
  // Both strings are appended exactly as passed, once they have cleared the checks above.
  System.Data.SqlClient.SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V (global::A.OTWB.B (2445671) + emailReportFK + global::A.OTWB.B (2445242) + emailUserFK);
  return DTO.EmailReportList (reader);
 }



 public static async Task<System.Collections.Generic.List<EmailReportList>> EmailReportListPage (string filter, int page, int pageSize)
 {
  // filter, page and pageSize go straight to EmailReportList.ALL with no checks here.
  System.Data.SqlClient.SqlDataReader myReader = await ErpWeb.Services.MyCode.Utils.V (ErpWeb.Services.Models.EmailReportList.ALL (filter, page, pageSize));
  return DTO.EmailReportList (myReader);
 }



 public static async Task<System.Collections.Generic.List<EmailReportList>> Create (EmailReportList item)
 {
  // Create validation runs first, and a failure throws before any text is built.
  await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost (item, ErpWeb.Services.MyCode.Utils.CrudAction.Create);


  string keys = "";
  string columns = "";
  string value = "";
  string values = "";
  string assignments = "";


  // EmailReportFK is both a column and a key. keys pairs it with EmailUserFK, which is added
  // further down.
  value = ErpWeb.Services.MyCode.Utils.valNull (item.EmailReportFK.ToString (CultureInfo.InvariantCulture), true);
  keys += global::A.OTWB.B (2445131) + value;
  values += global::A.OTWB.B (2226) + value;
  columns += global::A.OTWB.B (2445174);
  assignments +=global::A.OTWB.B (2445205) + value;

  value = ErpWeb.Services.MyCode.Utils.valNull (item.CreatedBy.ToString (), true);
  values += global::A.OTWB.B (2226) + value;
  columns += global::A.OTWB.B (1492285);
  assignments +=global::A.OTWB.B (1492308) + value;

  value = ErpWeb.Services.MyCode.Utils.valNull (ErpWeb.Services.MyCode.Utils.ToDateString (item.CreatedOn));
  values += global::A.OTWB.B (2226) + value;
  columns += global::A.OTWB.B (1492337);
  assignments +=global::A.OTWB.B (1492360) + value;

  // These three columns get fixed OTWB.B texts, so whatever item holds for them is not sent.
  value =global::A.OTWB.B (1525);
  values += global::A.OTWB.B (2226) + value;
  columns += global::A.OTWB.B (1492389);
  assignments +=global::A.OTWB.B (1492412) + value;

  value =global::A.OTWB.B (1525);
  values += global::A.OTWB.B (2226) + value;
  columns += global::A.OTWB.B (1492441);
  assignments +=global::A.OTWB.B (1492464) + value;

  value =global::A.OTWB.B (1534);
  values += global::A.OTWB.B (2226) + value;
  columns += global::A.OTWB.B (1492493);
  assignments +=global::A.OTWB.B (1492516) + value;

  // EmailUserFK is added last and becomes the second key, after EmailReportFK.
  value = ErpWeb.Services.MyCode.Utils.valNull (item.EmailUserFK.ToString (CultureInfo.InvariantCulture), true);
  keys += global::A.OTWB.B (2445242) + value;
  values += global::A.OTWB.B (2226) + value;
  columns += global::A.OTWB.B (2445281);
  assignments +=global::A.OTWB.B (2445308) + value;


  // Each list drops its leading separator: two characters for columns, values and assignments, and
  // five for keys. The key text also has one OTWB.B piece replaced by another.
  System.Data.SqlClient.SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.I (global::A.OTWB.B (2445341), columns.Substring (2), values.Substring (2), assignments.Substring (2), keys.Substring (5).Replace (global::A.OTWB.B (1492606), global::A.OTWB.B (1492621)));
  return DTO.EmailReportList (reader);
 }



 public static async Task<System.Collections.Generic.List<EmailReportList>> Update (EmailReportList item)
 {
  await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost (item, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);


  string assignments = "";
  string keys = "";
  string x = "";
  string y = "";


  // old is the stored row and the baseline for the comparisons below. The call throws on a missing
  // row or a version mismatch.
  EmailReportList old = await CRUD.CheckBeforeEdit (item);


  x = ErpWeb.Services.MyCode.Utils.valNull (item.EntryID.ToString (CultureInfo.InvariantCulture), true);
  // keys holds only EntryID, which identifies the row. EntryID is never compared or changed.
  keys += global::A.OTWB.B (1492638) + x;

  // Each x, y pair holds the new and stored value in the same valNull form, and an assignment is
  // added only when they differ. CreatedBy and CreatedOn are never compared, so an update does not
  // touch them.
  x = ErpWeb.Services.MyCode.Utils.valNull (item.EmailReportFK.ToString (CultureInfo.InvariantCulture), true);
  y = ErpWeb.Services.MyCode.Utils.valNull (old.EmailReportFK.ToString (CultureInfo.InvariantCulture), true);
  if (x != y) assignments +=global::A.OTWB.B (2445205) + x;
  x = ErpWeb.Services.MyCode.Utils.valNull (item.UpdatedBy.ToString (), true);
  y = ErpWeb.Services.MyCode.Utils.valNull (old.UpdatedBy.ToString (), true);
  if (x != y) assignments +=global::A.OTWB.B (1492412) + x;
  x = ErpWeb.Services.MyCode.Utils.valNull (ErpWeb.Services.MyCode.Utils.ToDateString (item.UpdatedOn));
  y = ErpWeb.Services.MyCode.Utils.valNull (ErpWeb.Services.MyCode.Utils.ToDateString (old.UpdatedOn));
  if (x != y) assignments +=global::A.OTWB.B (1492464) + x;
  x = ErpWeb.Services.MyCode.Utils.valNull (item.IsDeleted.ToString (CultureInfo.InvariantCulture), true);
  y = ErpWeb.Services.MyCode.Utils.valNull (old.IsDeleted.ToString (CultureInfo.InvariantCulture), true);
  if (x != y) assignments +=global::A.OTWB.B (1492516) + x;
  x = ErpWeb.Services.MyCode.Utils.valNull (item.EmailUserFK.ToString (CultureInfo.InvariantCulture), true);
  y = ErpWeb.Services.MyCode.Utils.valNull (old.EmailUserFK.ToString (CultureInfo.InvariantCulture), true);
  if (x != y) assignments +=global::A.OTWB.B (2445308) + x;
  // When no field differs, nothing is written and null is returned.
  if (assignments == "") return null;


  // assignments loses its first two characters and keys its first five before both go to Utils.K
  // with the table text.
  System.Data.SqlClient.SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.K (global::A.OTWB.B (2445341), assignments.Substring (2), keys.Substring (5).Replace (global::A.OTWB.B (1492606), global::A.OTWB.B (1492621)));
  return DTO.EmailReportList (reader);
 }



 /// <summary>
 /// Returns the stored row for item.EntryID once every check has passed. Update and Delete both
 /// call it before writing.
 /// </summary>
 public static async Task<EmailReportList> CheckBeforeEdit (EmailReportList item)
 {
  List<EmailReportList> li = await CRUD.EmailReportListByID (item.EntryID);
  // Zero rows or several rows for the id both throw.
  if (li == null || li.Count != 1) throw new Exception (global::A.OTWB.B (1492669));


  EmailReportList old = li[0];


  // A mismatched SysRowVersion means the stored row changed since the caller read it.
  if (!(old.SysRowVersion == item.SysRowVersion)) throw new Exception (global::A.OTWB.B (1492740));


  // The rest runs only when both ids are set and the writer differs from the stored creator.
  if (item.UpdatedBy != null && old.CreatedBy != null && (old.CreatedBy.Value != item.UpdatedBy.Value))
  {
   List<Config> lc = await ErpWeb.Services.Models.DTO.Config (global::A.OTWB.B (14533) + item.UpdatedBy.Value.ToString () + global::A.OTWB.B (14705));
   // A null or empty Config result leads to the user lookup, while any Config row skips it.
   if (lc == null || lc.Count == 0)
   {
    List<UserData> lu = await ErpWeb.Services.Models.DTO.UserData (global::A.OTWB.B (393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue (Sessions.UserEntryID, global::A.OTWB.B (1525)) + global::A.OTWB.B (16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue (Sessions.SessionID, global::A.OTWB.B (1525)) + global::A.OTWB.B (393186) + old.CreatedBy.Value.ToString () + global::A.OTWB.B (16452) + 1.ToString () + global::A.OTWB.B (16477) + 1.ToString ());
    // Only the first returned user is checked, and only an active, non-deleted user leads to the
    // count query.
    if (lu != null && lu.Count > 0 && lu[0].IsActive && ! lu[0].IsDeleted)
    {
     DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync (global::A.OTWB.B (1492892) + item.UpdatedBy.Value.ToString () + global::A.OTWB.B (2226) + old.CreatedBy.Value.ToString () + global::A.OTWB.B (1492969), false, "", "");
     // A null table, no rows, or a first cell equal to the OTWB.B(1534) text throws.
     if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString () == global::A.OTWB.B (1534))
     {
      throw new Exception (global::A.OTWB.B (1492988));
     }
     dt = null;
    }
    lu = null;
   }
   lc = null;
  }
  return old;
 }



 public static async Task<int> Delete (EmailReportList item)
 {
  await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost (item, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);


  string keys = "";
  string x = "";


  // old is not used afterwards. The call is made because it throws on a missing row, a version
  // mismatch or a failed user check.
  EmailReportList old = await CRUD.CheckBeforeEdit (item);


  x=item.EntryID.ToString (CultureInfo.InvariantCulture);
  if (string.IsNullOrEmpty (x)) x =global::A.OTWB.B (1525);
  keys += global::A.OTWB.B (1492638) + x;


  // keys loses its first five characters and has one OTWB.B text replaced before it goes to
  // Utils.M, whose int result is returned.
  return await ErpWeb.Services.MyCode.Utils.M (global::A.OTWB.B (2445341), keys.Substring (5).Replace (global::A.OTWB.B (1492606), global::A.OTWB.B (1492621)));
 }
}



}
