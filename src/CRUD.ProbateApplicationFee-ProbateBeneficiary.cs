namespace ErpWeb.Services.Models
{
  using Newtonsoft.Json;
  using System.Collections.Generic;
  using System.Data.SqlClient;
  using System.Diagnostics.CodeAnalysis;
  using System.Globalization;
  using System.Threading.Tasks;

  using System;
  using System.Data;
  using System.Web;

  public partial class CRUD
  {
    public static async Task<List<ProbateApplicationFee>> ProbateApplicationFee(string filter, int type, int entryId, string suffix)
    {
      // suffix is appended after the base query and must pass IsFilterCondition. filter, type and
      // entryId go straight to ProbateApplicationFee.ALL.
      if (!IsFilterCondition(suffix)) throw new System.Exception("Invalid filter");
      SqlDataReader reader;
      try
      {
        reader = await MyCode.Utils.V(Models.ProbateApplicationFee.ALL(filter, type, entryId) + suffix);
        return DTO.ProbateApplicationFee(reader);
      }
      catch
      {
        throw;
      }
    }
    public static async Task<List<ProbateBeneficiary>> ProbateBeneficiary(int probateFK)
    {
      SqlDataReader reader;
      try
      {
        // The int is formatted with the invariant culture and appended after a fixed fragment, so
        // it adds only digits and possibly a sign.
        reader = await MyCode.Utils.V(global::A.OTWB.B(2500792) + probateFK.ToString(CultureInfo.InvariantCulture));
        return DTO.ProbateBeneficiary(reader);
      }
      catch
      {
        throw;
      }
    }
    public static async Task<List<ProbateBeneficiary>> ProbateBeneficiary(string probateFK, string name)
    {
      SqlDataReader reader;
      try
      {
        // Single quotes are doubled in both strings before splicing, so it's becomes it''s. A null
        // argument adds nothing, because concatenating null yields an empty string.
        reader = await MyCode.Utils.V(global::A.OTWB.B(2500915) + probateFK?.Replace("'", "''") + global::A.OTWB.B(1501358) + name?.Replace("'", "''"));
        return DTO.ProbateBeneficiary(reader);
      }
      catch
      {
        throw;
      }
    }
    public static async Task<List<ProbateBeneficiary>> ProbateBeneficiary(string filter, int type, int entryId)
    {
      SqlDataReader reader;
      try
      {
        // The filter and the two ints are handed to ProbateBeneficiary.ALL unchanged, with no
        // suffix appended.
        reader = await MyCode.Utils.V(Models.ProbateBeneficiary.ALL(filter, type, entryId));
        return DTO.ProbateBeneficiary(reader);
      }
      catch
      {
        throw;
      }
    }
    /// <summary>
    /// Reloads the beneficiary by passing its EntryID to the int overload. It throws unless exactly
    /// one row comes back and that row's SysRowVersion matches, and it returns the stored row for
    /// comparison.
    /// </summary>
    private static async Task<ProbateBeneficiary> ValidateProbateBeneficiary(ProbateBeneficiary entity)
    {
      List<ProbateBeneficiary> found;
      ProbateBeneficiary existing;
      try
      {
        found = await ProbateBeneficiary(entity.EntryID);
      }
      catch
      {
        throw;
      }
      if (found is null || found.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
      existing = found[0];
      if (existing.SysRowVersion != entity.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));
      // Applies the same creator rule as ProbateApplicantCheck but without the Config lookup, so
      // every cross-user update whose creator is active and not deleted goes through the
      // permission query.
      if (entity.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != entity.UpdatedBy.Value)
      {
        List<UserData> creators;
        try
        {
          creators = await DTO.UserData(global::A.OTWB.B(393123) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + existing.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
        }
        catch
        {
          throw;
        }
        if (creators != null && creators.Count > 0 && creators[0].IsActive && !creators[0].IsDeleted)
        {
          DataTable permission;
          try
          {
            permission = await MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + entity.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + existing.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
          }
          catch
          {
            throw;
          }
          // No rows, or a first cell equal to the fixed fragment the insert writes as its last
          // value, rejects the update.
          if (permission is null || permission.Rows.Count == 0 || permission.Rows[0][0].ToString() == global::A.OTWB.B(1534)) throw new Exception(global::A.OTWB.B(1492988));
          permission = null;
        }
        creators = null;
      }
      return existing;
    }
    public static async Task<List<ProbateBeneficiary>> ProbateBeneficiaryAll()
    {
      SqlDataReader reader;
      try
      {
        // Uses an empty filter and the default page number and size, so it returns one default
        // page rather than every row.
        reader = await MyCode.Utils.V(Models.ProbateBeneficiary.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
        return DTO.ProbateBeneficiary(reader);
      }
      catch
      {
        throw;
      }
    }
    public static async Task<List<ProbateBeneficiary>> ProbateBeneficiaryEdit(ProbateBeneficiary entity)
    {
      string changes = "";
      string keyFilter = "";
      string newValue = "";
      string oldValue = "";
      ProbateBeneficiary existing;
      try
      {
        // Supplies the stored row for comparison, and throws on a missing row, a version mismatch
        // or a failed permission check.
        existing = await ValidateProbateBeneficiary(entity);
      }
      catch
      {
        throw;
      }
      // keyFilter holds only EntryID. changes collects an assignment fragment plus the new value
      // for each field whose valNull form differs from the stored one.
      newValue = MyCode.Utils.valNull(entity.EntryID.ToString(CultureInfo.InvariantCulture), true);
      keyFilter = keyFilter + global::A.OTWB.B(1492638) + newValue;
      newValue = MyCode.Utils.valNull(entity.ProbateFK.ToString(CultureInfo.InvariantCulture), true);
      oldValue = MyCode.Utils.valNull(existing.ProbateFK.ToString(CultureInfo.InvariantCulture), true);
      if (newValue != oldValue) changes = changes + global::A.OTWB.B(2013279) + newValue;
      // Example: if the stored Beneficiary is 3 and the entity's is 4, the strings differ and the
      // Beneficiary fragment with the normalised 4 is appended. Equal values add nothing.
      newValue = MyCode.Utils.valNull(entity.Beneficiary.ToString(CultureInfo.InvariantCulture), true);
      oldValue = MyCode.Utils.valNull(existing.Beneficiary.ToString(CultureInfo.InvariantCulture), true);
      if (newValue != oldValue) changes = changes + global::A.OTWB.B(1501424) + newValue;
      newValue = MyCode.Utils.valNull(entity.RelationshipToDeceased.ToString(CultureInfo.InvariantCulture), true);
      oldValue = MyCode.Utils.valNull(existing.RelationshipToDeceased.ToString(CultureInfo.InvariantCulture), true);
      if (newValue != oldValue) changes = changes + global::A.OTWB.B(2013543) + newValue;
      newValue = MyCode.Utils.valNull(entity.UpdatedBy.ToString(), true);
      oldValue = MyCode.Utils.valNull(existing.UpdatedBy.ToString(), true);
      if (newValue != oldValue) changes = changes + global::A.OTWB.B(1492412) + newValue;
      newValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(entity.UpdatedOn));
      oldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(existing.UpdatedOn));
      if (newValue != oldValue) changes = changes + global::A.OTWB.B(1492464) + newValue;
      newValue = MyCode.Utils.valNull(entity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
      oldValue = MyCode.Utils.valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
      if (newValue != oldValue) changes = changes + global::A.OTWB.B(1492516) + newValue;
      // With no differences the method returns null and skips Utils.K.
      if (changes == "")
      {
        return null;
      }
      SqlDataReader reader;
      try
      {
        // changes loses its first two characters and keyFilter its first five before the fixed
        // substitution, as in the other edit methods.
        reader = await MyCode.Utils.K(global::A.OTWB.B(2500743), changes.Substring(2), keyFilter.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
      }
      catch
      {
        throw;
      }
      return DTO.ProbateBeneficiary(reader);
    }
    public static async Task<int> ProbateBeneficiaryDelete(ProbateBeneficiary entity)
    {
      string keyFilter = "";
      string key = "";
      ProbateBeneficiary existing;
      try
      {
        existing = await ValidateProbateBeneficiary(entity);
      }
      catch
      {
        throw;
      }
      // The key is the invariant string of EntryID, and the fixed fragment is used only when that
      // string is empty.
      key = entity.EntryID.ToString(CultureInfo.InvariantCulture);
      if (string.IsNullOrEmpty(key)) key = global::A.OTWB.B(1525);
      keyFilter = keyFilter + global::A.OTWB.B(1492638) + key;
      int affected;
      try
      {
        // Utils.M gets the beneficiary table fragment and the trimmed, substituted key filter, and
        // its integer is returned as given.
        affected = await MyCode.Utils.M(global::A.OTWB.B(2500743), keyFilter.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
      }
      catch
      {
        throw;
      }
      return affected;
    }
    public static async Task<List<ProbateBeneficiary>> ProbateBeneficiaryInsert(ProbateBeneficiary entity)
    {
      // Builds the same four lists as ProbateApplicantAdd, with keyFilter taking ProbateFK and
      // Beneficiary and value holding the current field.
      string columns = "";
      string keyFilter = "";
      string value = "";
      string values = "";
      string assignments = "";
      value = MyCode.Utils.valNull(entity.ProbateFK.ToString(CultureInfo.InvariantCulture), true);
      keyFilter = keyFilter + global::A.OTWB.B(2013221) + value;
      values = values + global::A.OTWB.B(2226) + value;
      columns += global::A.OTWB.B(2013256);
      assignments = assignments + global::A.OTWB.B(2013279) + value;
      value = MyCode.Utils.valNull(entity.Beneficiary.ToString(CultureInfo.InvariantCulture), true);
      // Beneficiary joins the filter after the same fragment that the two-string
      // ProbateBeneficiary reader places before the name.
      keyFilter = keyFilter + global::A.OTWB.B(1501358) + value;
      values = values + global::A.OTWB.B(2226) + value;
      columns += global::A.OTWB.B(1501397);
      assignments = assignments + global::A.OTWB.B(1501424) + value;
      // From RelationshipToDeceased onward, fields go only into the values, columns and
      // assignments.
      value = MyCode.Utils.valNull(entity.RelationshipToDeceased.ToString(CultureInfo.InvariantCulture), true);
      values = values + global::A.OTWB.B(2226) + value;
      columns += global::A.OTWB.B(2013494);
      assignments = assignments + global::A.OTWB.B(2013543) + value;
      value = MyCode.Utils.valNull(entity.CreatedBy.ToString(), true);
      values = values + global::A.OTWB.B(2226) + value;
      columns += global::A.OTWB.B(1492285);
      assignments = assignments + global::A.OTWB.B(1492308) + value;
      value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(entity.CreatedOn));
      values = values + global::A.OTWB.B(2226) + value;
      columns += global::A.OTWB.B(1492337);
      assignments = assignments + global::A.OTWB.B(1492360) + value;
      // The last three columns get fixed fragments rather than entity values, the same as the
      // other insert methods.
      value = global::A.OTWB.B(1525);
      values = values + global::A.OTWB.B(2226) + value;
      columns += global::A.OTWB.B(1492389);
      assignments = assignments + global::A.OTWB.B(1492412) + value;
      value = global::A.OTWB.B(1525);
      values = values + global::A.OTWB.B(2226) + value;
      columns += global::A.OTWB.B(1492441);
      assignments = assignments + global::A.OTWB.B(1492464) + value;
      value = global::A.OTWB.B(1534);
      values = values + global::A.OTWB.B(2226) + value;
      columns += global::A.OTWB.B(1492493);
      assignments = assignments + global::A.OTWB.B(1492516) + value;
      SqlDataReader reader;
      try
      {
        // Lists lose their first two characters and the filter its first five, and then the fixed
        // substitution is applied before Utils.I runs.
        reader = await MyCode.Utils.I(global::A.OTWB.B(2500743), columns.Substring(2), values.Substring(2), assignments.Substring(2), keyFilter.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
      }
      catch
      {
        throw;
      }
      return DTO.ProbateBeneficiary(reader);
    }
  }
}
