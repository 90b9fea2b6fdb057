/*
 * Creates, edits and deletes EmployeeQueryResponse rows, with private readers that load them. All
 * SQL text fragments come from OTWB.B calls keyed by number. Create and Edit call
 * BusinessLogic.ValidateBeforePost first. Edit and Delete then call GetVerifiedOriginal, which
 * reloads the stored row by EntryID and throws on a missing row, a changed SysRowVersion or a
 * failed ownership check, so no write is attempted on a stale or refused record. Create passes
 * column, value, assignment and key lists to Utils.I, Edit passes only changed assignments to
 * Utils.K, and Delete passes the key to Utils.M.
 */
using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
  public partial class CRUD
  {
    /// <summary>
    /// Each field is formatted once into value and then appended to values, columns and sets, so
    /// the three lists keep the same column order. Only EmployeeQueriesFK also goes into where, so
    /// it is the only key condition.
    /// </summary>
    public static async Task<List<EmployeeQueryResponse>> Create(EmployeeQueryResponse EQ)
    {
      await BusinessLogic.ValidateBeforePost(EQ, Utils.CrudAction.Create);
      string columns = "";
      string where = "";
      string value = "";
      string values = "";
      string sets = "";

      value = Utils.valNull(EQ.EmployeeQueriesFK.ToString(CultureInfo.InvariantCulture), true);
      where += OTWB.B(2187735) + value;
      values += OTWB.B(2226) + value;
      columns += OTWB.B(2187786);
      sets += OTWB.B(2187825) + value;

      value = Utils.valNull(EQ.EmployeeResponse);
      values += OTWB.B(2226) + value;
      columns += OTWB.B(2187870);
      sets += OTWB.B(2187907) + value;

      value = Utils.valNull(Utils.ToDateString(EQ.ResponseDate));
      values += OTWB.B(2226) + value;
      columns += OTWB.B(1994386);
      sets += OTWB.B(1994415) + value;

      value = Utils.valNull(EQ.HODNotes);
      values += OTWB.B(2226) + value;
      columns += OTWB.B(2187950);
      sets += OTWB.B(2187971) + value;

      value = Utils.valNull(EQ.HRNotes);
      values += OTWB.B(2226) + value;
      columns += OTWB.B(2187998);
      sets += OTWB.B(2188017) + value;

      value = Utils.valNull(EQ.MDNotes);
      values += OTWB.B(2226) + value;
      columns += OTWB.B(2188042);
      sets += OTWB.B(2188061) + value;

      // CreatedBy and CreatedOn come from EQ, while the last three columns get fixed values from
      // OTWB.B, so the caller cannot set them on create.
      value = Utils.valNull(EQ.CreatedBy.ToString(), true);
      values += OTWB.B(2226) + value;
      columns += OTWB.B(1492285);
      sets += OTWB.B(1492308) + value;

      value = Utils.valNull(Utils.ToDateString(EQ.CreatedOn));
      values += OTWB.B(2226) + value;
      columns += OTWB.B(1492337);
      sets += OTWB.B(1492360) + value;

      value = OTWB.B(1525);
      values += OTWB.B(2226) + value;
      columns += OTWB.B(1492389);
      sets += OTWB.B(1492412) + value;

      value = OTWB.B(1525);
      values += OTWB.B(2226) + value;
      columns += OTWB.B(1492441);
      sets += OTWB.B(1492464) + value;

      value = OTWB.B(1534);
      values += OTWB.B(2226) + value;
      columns += OTWB.B(1492493);
      sets += OTWB.B(1492516) + value;

      // Substring(2) and Substring(5) strip the leading characters of the built lists, and a
      // Replace runs over the key text before it is passed on. The mapped reader result is
      // returned.
      return DTO.EmployeeQueryResponse(await Utils.I(OTWB.B(2188086), columns.Substring(2), values.Substring(2), sets.Substring(2), where.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
    }

    /// <summary>
    /// Returns null, with no write, when no compared field differs from the stored row.
    /// </summary>
    public static async Task<List<EmployeeQueryResponse>> Edit(EmployeeQueryResponse EQ)
    {
      await BusinessLogic.ValidateBeforePost(EQ, Utils.CrudAction.Edit);

      string changes = "";
      string where = "";
      string value = "";
      string oldValue = "";

      EmployeeQueryResponse OEQ = await GetVerifiedOriginal(EQ);

      // The key uses the incoming EntryID, which GetVerifiedOriginal has just matched to a stored
      // row.
      value = Utils.valNull(EQ.EntryID.ToString(CultureInfo.InvariantCulture), true);
      where += OTWB.B(1492638) + value;

      // Old and new values go through the same formatting, so only a real difference in the
      // formatted text adds an assignment. CreatedBy and CreatedOn are never compared, so Edit
      // cannot change them.
      value = Utils.valNull(EQ.EmployeeQueriesFK.ToString(CultureInfo.InvariantCulture), true);
      oldValue = Utils.valNull(OEQ.EmployeeQueriesFK.ToString(CultureInfo.InvariantCulture), true);
      if (value != oldValue) changes += OTWB.B(2187825) + value;
      value = Utils.valNull(EQ.EmployeeResponse);
      oldValue = Utils.valNull(OEQ.EmployeeResponse);
      if (value != oldValue) changes += OTWB.B(2187907) + value;
      value = Utils.valNull(Utils.ToDateString(EQ.ResponseDate));
      oldValue = Utils.valNull(Utils.ToDateString(OEQ.ResponseDate));
      if (value != oldValue) changes += OTWB.B(1994415) + value;
      value = Utils.valNull(EQ.HODNotes);
      oldValue = Utils.valNull(OEQ.HODNotes);
      if (value != oldValue) changes += OTWB.B(2187971) + value;
      value = Utils.valNull(EQ.HRNotes);
      oldValue = Utils.valNull(OEQ.HRNotes);
      if (value != oldValue) changes += OTWB.B(2188017) + value;
      value = Utils.valNull(EQ.MDNotes);
      oldValue = Utils.valNull(OEQ.MDNotes);
      if (value != oldValue) changes += OTWB.B(2188061) + value;

      // UpdatedBy and UpdatedOn are compared like the other fields, so equal audit values are not
      // resent.
      value = Utils.valNull(EQ.UpdatedBy.ToString(), true);
      oldValue = Utils.valNull(OEQ.UpdatedBy.ToString(), true);
      if (value != oldValue) changes += OTWB.B(1492412) + value;
      value = Utils.valNull(Utils.ToDateString(EQ.UpdatedOn));
      oldValue = Utils.valNull(Utils.ToDateString(OEQ.UpdatedOn));
      if (value != oldValue) changes += OTWB.B(1492464) + value;

      value = Utils.valNull(EQ.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
      oldValue = Utils.valNull(OEQ.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
      if (value != oldValue) changes += OTWB.B(1492516) + value;

      if (changes == "") return null;

      return DTO.EmployeeQueryResponse(await Utils.K(OTWB.B(2188086), changes.Substring(2), where.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
    }

    /// <summary>
    /// Validation and the verified reload must both pass before the key clause is built. The int
    /// from Utils.M is returned unchanged.
    /// </summary>
    public static async Task<int> Delete(EmployeeQueryResponse EQ)
    {
      await BusinessLogic.ValidateBeforePost(EQ, Utils.CrudAction.Delete);

      string where = "";
      string entryId = "";

      await GetVerifiedOriginal(EQ);

      entryId = EQ.EntryID.ToString(CultureInfo.InvariantCulture);
      where += OTWB.B(1492638) + entryId;

      return await Utils.M(OTWB.B(2188086), where.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
    }

    /// <summary>
    /// Shared by Edit and Delete. Exactly one stored row must match EntryID, and its SysRowVersion
    /// must equal the caller's. When the updater differs from the creator, a config row for the
    /// updater ends the checks. Otherwise an active, undeleted user row leads to a permission
    /// query, which throws when it returns nothing or a first cell equal to OTWB.B(1534), the same
    /// value Create stores in the last column.
    /// </summary>
    private static async Task<EmployeeQueryResponse> GetVerifiedOriginal(EmployeeQueryResponse EQ)
    {
      List<EmployeeQueryResponse> found = await EmployeeQueryResponse(EQ.EntryID);
      if (found == null || found.Count != 1) throw new Exception(OTWB.B(1492669));
      EmployeeQueryResponse OEQ = found[0];
      if (OEQ.SysRowVersion != EQ.SysRowVersion) throw new Exception(OTWB.B(1492740));

      if (EQ.UpdatedBy.HasValue && OEQ.CreatedBy.HasValue && OEQ.CreatedBy.Value != EQ.UpdatedBy.Value)
      {
        List<Config> config = await DTO.Config(OTWB.B(14533) + EQ.UpdatedBy.Value.ToString() + OTWB.B(14705));
        if (config == null || config.Count == 0)
        {
          // The session user and session IDs fall back to OTWB.B(1525) when missing, the same
          // value Create stores for the two update columns.
          List<UserData> UD = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + OEQ.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
          if (UD != null && UD.Count > 0 && UD[0].IsActive && !UD[0].IsDeleted)
          {
            DataTable permission = await Utils.GetDTAsync(OTWB.B(1492892) + EQ.UpdatedBy.Value.ToString() + OTWB.B(2226) + OEQ.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
            if (permission == null || permission.Rows.Count == 0 || permission.Rows[0][0].ToString() == OTWB.B(1534)) throw new Exception(OTWB.B(1492988));
          }
        }
      }

      return OEQ;
    }

    private static async Task<List<EmployeeQueryResponse>> EmployeeQueryResponse()
    {
      SqlDataReader bbIndexSqlReader = null;
      bbIndexSqlReader = await Utils.V(ErpWeb.Services.Models.EmployeeQueryResponse.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
      return DTO.EmployeeQueryResponse(bbIndexSqlReader);
    }

    private static async Task<List<EmployeeQueryResponse>> EmployeeQueryResponse(int EntryID)
    {
      SqlDataReader bbIndexSqlReader = null;
      bbIndexSqlReader = await Utils.V(OTWB.B(2188141) + EntryID.ToString(CultureInfo.InvariantCulture));
      return DTO.EmployeeQueryResponse(bbIndexSqlReader);
    }

    private static async Task<List<EmployeeQueryResponse>> EmployeeQueryResponse(string search)
    {
      int filterby = 0;
      SqlDataReader bbIndexSqlReader = null;
      // search must equal OTWB.B(1525) ignoring case or parse as an integer. The raw string, not
      // filterby, is appended below.
      if (search.ToLower() != OTWB.B(1525) && !int.TryParse(search, out filterby)) throw new Exception(OTWB.B(2188271));
      bbIndexSqlReader = await Utils.V(OTWB.B(2188366) + search);
      return DTO.EmployeeQueryResponse(bbIndexSqlReader);
    }
  }
}
