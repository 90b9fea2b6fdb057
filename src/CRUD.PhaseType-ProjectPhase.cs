/*
 * Deletes PhaseType rows, reads them in several shapes and creates ProjectPhase rows. It builds
 * SQL text for the Utils helpers and maps each reader through the matching DTO method.
 * VerifyRowVersion gates the delete: it reloads the stored row by EntryID and requires exactly one
 * match with the same SysRowVersion. When the updater is not the creator, it also applies a Config
 * bypass followed by a user-data and allow-query check. Writes call
 * BusinessLogic.ValidateBeforePost first, so validation errors stop them before any SQL is built.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;

using ErpWeb.Services.MyCode;
using ErpWeb.Services;
using Newtonsoft.Json.Linq;
using dto = ErpWeb.Services.Models.DTO;
using System.Threading.Tasks;
using System.Globalization;
using A;

namespace ErpWeb.Services.Models
{
  public partial class CRUD
  {    
    public static async Task<int> Delete(PhaseType E)
    {
      try
      {
        await BusinessLogic.ValidateBeforePost(E, Utils.CrudAction.Delete);
        string S = "";
        string J = "";
        // Throws before the delete when the row is missing or duplicated, has changed since it was
        // read, or cannot be changed by this updater.
        PhaseType verified = await VerifyRowVersion(E);
        PhaseType O = verified;
        J = E.EntryID.ToString(CultureInfo.InvariantCulture);
        if (string.IsNullOrEmpty(J)) { J = OTWB.B(1525); }
        S = S + OTWB.B(1492638) + J;
        // Substring(5) drops the separator in front of the single EntryID condition; the integer
        // from Utils.M is returned unchanged.
        int affected = await ErpWeb.Services.MyCode.Utils.M(OTWB.B(2155412), S.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
        return affected;
      }
      catch (Exception ex) { throw; }
    }
    /// <summary>
    /// Public, so other code can run the same check; it returns the stored row when every check
    /// passes.
    /// </summary>
    public static async Task<PhaseType> VerifyRowVersion(PhaseType E)
    {
      try
      {
        List<PhaseType> found = await PhaseType(E.EntryID);
        var list = found;
        if (list == null || list.Count != 1) throw new Exception(OTWB.B(1492669));
        PhaseType O = list[0];
        // Any difference in SysRowVersion means another write came first. For example, caller 3
        // against stored 4 throws.
        if (O.SysRowVersion != E.SysRowVersion) throw new Exception(OTWB.B(1492740));
        // Skipped entirely when UpdatedBy or CreatedBy is unset, or when the two ids are equal.
        if (E.UpdatedBy.HasValue && O.CreatedBy.HasValue && O.CreatedBy.Value != E.UpdatedBy.Value)
        {
          List<Config> configs = await dto.Config(OTWB.B(14533) + E.UpdatedBy.Value.ToString() + OTWB.B(14705));
          var LC = configs;
          // A non-empty Config result for the updater accepts the change with no further query.
          if (LC != null && LC.Count > 0) return O;
          List<UserData> users = await dto.UserData(OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) +
            OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) +
            O.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
          var LD = users;
          // Only an active, undeleted creator leads to the allow query; any other user-data result
          // lets the change through.
          if (LD!=null && LD.Count>0 && LD[0].IsActive && !LD[0].IsDeleted)
          {
            DataTable table = await ErpWeb.Services.MyCode.Utils.GetDTAsync(OTWB.B(1492892) + E.UpdatedBy.Value.ToString() + OTWB.B(2226) + O.CreatedBy.Value.ToString() + OTWB.B(1492969), false);
            var LE = table;
            // A null table, no rows or a first cell equal to OTWB.B(1534) rejects the change.
            if (LE == null || LE.Rows.Count == 0 || LE.Rows[0][0].ToString() == OTWB.B(1534)) throw new Exception(OTWB.B(1492988)); LE = null;
          }
        }
        return O;
      } catch(Exception ex) { throw; };
    }
    
    /// <summary>
    /// Returns only the first page at the default size, with empty filter text.
    /// </summary>
    public static async Task<List<PhaseType>> PhaseType()
    {
      SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PhaseType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
      return DTO.PhaseType(reader);
    }
    public static async Task<List<PhaseType>> PhaseType(int EntryID)
    {
      // The id is placed into the query text as invariant-culture digits.
      SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(OTWB.B(2155443) + EntryID.ToString(CultureInfo.InvariantCulture));
      return DTO.PhaseType(reader);
    }
    public static async Task<List<PhaseType>> PhaseType(string Name)
    {
      // A name longer than 150 characters is rejected unless its lower-cased form equals
      // OTWB.B(1525). For example, a 151-character name throws and a 150-character one passes. A
      // null Name throws NullReferenceException from ToLower.
      if (Name.ToLower() != OTWB.B(1525) && Name.Length > 150) throw new Exception(OTWB.B(2155548));
      SqlDataReader reader = await
        ErpWeb.Services.MyCode.Utils.V(OTWB.B(2155669) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(Name));
      return DTO.PhaseType(reader);
    }
    public static async Task<List<PhaseType>> PhaseType(string Filter, int Page, int PageSize)
    {
      SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PhaseType.ALL(Filter, Page, PageSize));
      return DTO.PhaseType(reader);
    }
    public static async Task<List<PhaseType>> PhaseType(string Filter, string FieldName, int FieldValue, int Page, int PageSize)
    {
        // FieldName goes into the SQL verbatim, so IsColumnName must accept it before the query is
        // built.
        if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
      SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PhaseType.ALL(Filter, Page, PageSize) +
        OTWB.B(1493668) + FieldName + OTWB.B(1493675) + FieldValue.ToString(CultureInfo.InvariantCulture));
      return DTO.PhaseType(reader);
    }
    public static async Task<List<PhaseType>> PhaseType(string Filter, int Page, int PageSize, string Condition)
    {
      // Condition is appended directly to the paged query, so it must pass IsFilterCondition and
      // supply its own leading text.
      if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
      SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PhaseType.ALL(Filter, Page, PageSize) + Condition);
      return DTO.PhaseType(reader);
    }

    public static async Task<List<ProjectPhase>> Create(ProjectPhase E)
    {
      await BusinessLogic.ValidateBeforePost(E, Utils.CrudAction.Create);
      string Fields = "";
      string Where = "";
      string V = "";
      string Values = "";
      string Sets = "";

      V = ErpWeb.Services.MyCode.Utils.valNull(E.ProjectFK.ToString(CultureInfo.InvariantCulture), true);
      Where = Where + OTWB.B(2112534) + V;
      Values = Values + OTWB.B(2226) + V;
      Fields += OTWB.B(2112569);
      Sets = Sets + OTWB.B(2112592) + V;

      V = ErpWeb.Services.MyCode.Utils.valNull(E.PhaseTypeFK.ToString(CultureInfo.InvariantCulture), true);
      Where = Where + OTWB.B(2155786) + V;
      Values = Values + OTWB.B(2226) + V;
      Fields += OTWB.B(2155825);
      Sets = Sets + OTWB.B(2155852) + V;

      // Notes goes through valNull without the second flag that the numeric keys and CreatedBy
      // use.
      V = ErpWeb.Services.MyCode.Utils.valNull(E.Notes);
      Values = Values + OTWB.B(2226) + V;
      Fields += OTWB.B(1493949);
      Sets = Sets + OTWB.B(1493964) + V;

      V = ErpWeb.Services.MyCode.Utils.valNull(E.CreatedBy.ToString(), true);
      Values = Values + OTWB.B(2226) + V;
      Fields += OTWB.B(1492285);
      Sets = Sets + OTWB.B(1492308) + V;

      V = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(E.CreatedOn));
      Values = Values + OTWB.B(2226) + V;
      Fields += OTWB.B(1492337);
      Sets = Sets + OTWB.B(1492360) + V;

      // The last three columns get fixed constants instead of values from the object.
      V = OTWB.B(1525);
      Values = Values + OTWB.B(2226) + V;
      Fields += OTWB.B(1492389);
      Sets = Sets + OTWB.B(1492412) + V;

      V = OTWB.B(1525);
      Values = Values + OTWB.B(2226) + V;
      Fields += OTWB.B(1492441);
      Sets = Sets + OTWB.B(1492464) + V;

      V = OTWB.B(1534);
      Values = Values + OTWB.B(2226) + V;
      Fields += OTWB.B(1492493);
      Sets = Sets + OTWB.B(1492516) + V;

      // Substring(2) and Substring(5) strip the separator before the first list entry and before
      // the first condition. These offsets depend on the lengths of the separators used above.
      SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.I(OTWB.B(2155885), Fields.Substring(2), Values.Substring(2), Sets.Substring(2),
        Where.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
      return DTO.ProjectPhase(reader);
    }
  }
}
