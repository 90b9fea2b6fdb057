/*
 * Reads EmployeeSkills rows through several overloads, checks an EmployeeSkills row before
 * deleting it, and creates and updates Skills rows. Every read overload builds one query text,
 * passes it to Utils.V and hands the result to DTO.EmployeeSkills. EmployeeSkillsDelete runs in a
 * fixed order: ValidateBeforePost, then EmployeeSkillBefore, then Utils.M. EmployeeSkillBefore
 * reloads the stored row by EntryID, compares SysRowVersion and, when the updater is not the
 * creator, runs a chain of Config, UserData and DataTable lookups that can reject the change.
 * Skills and SkillsUpdate build parallel text lists one field at a time and pass them to Utils.I.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.SessionState;

#nullable disable
namespace ErpWeb.Services.Models;

public partial class CRUD
{
  /// <summary>
  /// Passes an empty first argument to ALL together with the default page number and page size from
  /// Utils.
  /// </summary>
  public static async Task<List<EmployeeSkills>> EmployeeSkills() => DTO.EmployeeSkills(await ErpWeb.Services.MyCode.Utils.V(Models.EmployeeSkills.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));

  public static async Task<List<EmployeeSkills>> EmployeeSkills(
    int docId)
  {
    // The id is formatted with the invariant culture, so the digits and any minus sign do not
    // depend on the server's thread culture.
    return DTO.EmployeeSkills(await ErpWeb.Services.MyCode.Utils.V(A.OTWB.B(2383409) + docId.ToString((IFormatProvider) CultureInfo.InvariantCulture)));
  }

  public static async Task<List<EmployeeSkills>> EmployeeSkills(
    string IDs,
    string TargetField)
  {
    // Each argument must either equal the A.OTWB.B(1525) text after ToLower or parse as an int.
    // For example, "12" passes and "12a" throws before any query is built. A null argument fails
    // at ToLower.
    if (IDs.ToLower() != A.OTWB.B(1525) && !int.TryParse(IDs, out int _))
      throw new Exception(A.OTWB.B(1521893));
    if (TargetField.ToLower() != A.OTWB.B(1525) && !int.TryParse(TargetField, out int _))
      throw new Exception(A.OTWB.B(2383524));
    return DTO.EmployeeSkills(await ErpWeb.Services.MyCode.Utils.V(A.OTWB.B(2383601) + IDs + A.OTWB.B(2383287) + TargetField));
  }

  public static async Task<List<EmployeeSkills>> EmployeeSkills(
    string SubSQL,
    int Page,
    int Pagesize)
  {
    return DTO.EmployeeSkills(await ErpWeb.Services.MyCode.Utils.V(Models.EmployeeSkills.ALL(SubSQL, Page, Pagesize)));
  }

  public static async Task<List<EmployeeSkills>> EmployeeSkills(
    string SubSQL,
    string Filter,
    int Option,
    int Page,
    int Pagesize)
  {
      // Filter is checked by IsFilterCondition before it is concatenated, and a rejected filter
      // throws before Utils.V is called. Option is then appended in invariant culture.
      if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
    return DTO.EmployeeSkills(await ErpWeb.Services.MyCode.Utils.V(Models.EmployeeSkills.ALL(SubSQL, Page, Pagesize) + A.OTWB.B(1493668) + Filter + A.OTWB.B(1493675) + Option.ToString((IFormatProvider) CultureInfo.InvariantCulture)));
  }

  public static async Task<List<EmployeeSkills>> EmployeeSkills(
    string SubSQL,
    int Page,
    int Pagesize,
    string Filter)
  {
    if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
    // The checked filter text is appended directly to the text that ALL returns.
    return DTO.EmployeeSkills(await ErpWeb.Services.MyCode.Utils.V(Models.EmployeeSkills.ALL(SubSQL, Page, Pagesize) + Filter));
  }

  /// <summary>
  /// Loads the stored row for EntryID. It throws when the lookup returns null, no rows or more than
  /// one row, and when SysRowVersion differs from the caller's copy, so a copy read before another
  /// save is refused.
  /// </summary>
  private static async Task<EmployeeSkills> EmployeeSkillBefore(EmployeeSkills EmployeeSkill)
  {
    List<EmployeeSkills> doc = await CRUD.EmployeeSkills(EmployeeSkill.EntryID);
    if (doc == null || doc.Count != 1)
      throw new Exception(A.OTWB.B(1492669));
    EmployeeSkills employeeSkills = doc[0];
    if (employeeSkills.SysRowVersion != EmployeeSkill.SysRowVersion)
      throw new Exception(A.OTWB.B(1492740));
    // The extra checks run only when UpdatedBy and the stored CreatedBy both have values and
    // differ. The same user, or a missing value on either side, skips them.
    if (EmployeeSkill.UpdatedBy.HasValue && employeeSkills.CreatedBy.HasValue && employeeSkills.CreatedBy.Value != EmployeeSkill.UpdatedBy.Value)
    {
      List<Config> configList = await Models.DTO.Config(A.OTWB.B(14533) + EmployeeSkill.UpdatedBy.Value.ToString() + A.OTWB.B(14705));
      // A non-empty Config result ends the checks here. Only a null or empty result leads on to
      // the UserData lookup, which is built from the session's user id, the session id and the
      // creator's id.
      if (configList == null || configList.Count == 0)
      {
        List<UserData> userDataList = await Models.DTO.UserData(A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(393186) + employeeSkills.CreatedBy.Value.ToString() + A.OTWB.B(16452) + 1.ToString() + A.OTWB.B(16477) + 1.ToString());
        // The DataTable check runs only when the creator's UserData row exists, is active and is
        // not deleted. An inactive or deleted creator lets the change through.
        if (userDataList != null && userDataList.Count > 0 && userDataList[0].IsActive && !userDataList[0].IsDeleted)
        {
          DataTable dataTable = await ErpWeb.Services.MyCode.Utils.GetDTAsync(A.OTWB.B(1492892) + EmployeeSkill.UpdatedBy.Value.ToString() + A.OTWB.B(2226) + employeeSkills.CreatedBy.Value.ToString() + A.OTWB.B(1492969), false, "", "");
          // Throws when the table is null or empty, or when its first cell reads as the
          // A.OTWB.B(1534) text.
          if (dataTable == null || dataTable.Rows.Count == 0 || dataTable.Rows[0][0].ToString() == A.OTWB.B(1534))
            throw new Exception(A.OTWB.B(1492988));
        }
      }
    }
    // Returns the stored copy. EmployeeSkillsDelete awaits this call only for its exceptions.
    return employeeSkills;
  }

  public static async Task<int> EmployeeSkillsDelete(EmployeeSkills EmployeeSkill)
  {
    // Validation runs first and the row check second, so both must pass before the delete call is
    // made.
    await BusinessLogic.ValidateBeforePost(EmployeeSkill, Utils.CrudAction.Delete);
    string SQLForHistory = "";
    string DBID = "";
    await CRUD.EmployeeSkillBefore(EmployeeSkill);
    DBID = EmployeeSkill.EntryID.ToString((IFormatProvider) CultureInfo.InvariantCulture);
    if (string.IsNullOrEmpty(DBID))
      DBID = A.OTWB.B(1525);
    SQLForHistory += A.OTWB.B(1492638) + DBID;
    // Substring(5) drops the first five characters of SQLForHistory, which come from the prefix
    // added just above. The number Utils.M returns is passed back unchanged.
    int Status = await ErpWeb.Services.MyCode.Utils.M(A.OTWB.B(2383368), SQLForHistory.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
    return Status;
  }

  /// <summary>
  /// Builds four texts for each field. target holds column texts, saveSQL holds values behind the
  /// A.OTWB.B(2226) separator, and saveSQLPartFront holds prefixed pairs. values gets only the
  /// SkillsName pair.
  /// </summary>
  public static async Task<List<Skills>> Skills(Skills Skill)
  {
    await BusinessLogic.ValidateBeforePost(Skill, Utils.CrudAction.Create);
    string target = "";
    string values = "";
    string add = "";
    string saveSQL = "";
    string saveSQLPartFront = "";
    // Text fields go through valNull without the second argument, while CreatedBy uses true.
    add = ErpWeb.Services.MyCode.Utils.valNull(Skill.SkillsName);
    values += A.OTWB.B(2383722) + add;
    saveSQL += A.OTWB.B(2226) + add;
    target += A.OTWB.B(2383759);
    saveSQLPartFront += A.OTWB.B(2383784) + add;
    add = ErpWeb.Services.MyCode.Utils.valNull(Skill.Abbrev);
    saveSQL += A.OTWB.B(2226) + add;
    target += A.OTWB.B(2383815);
    saveSQLPartFront += A.OTWB.B(2383832) + add;
    add = ErpWeb.Services.MyCode.Utils.valNull(Skill.CreatedBy.ToString(), true);
    saveSQL += A.OTWB.B(2226) + add;
    target += A.OTWB.B(1492285);
    saveSQLPartFront += A.OTWB.B(1492308) + add;
    add = ErpWeb.Services.MyCode.Utils.valNull(Skill.CreatedOn.ToDateString());
    saveSQL += A.OTWB.B(2226) + add;
    target += A.OTWB.B(1492337);
    saveSQLPartFront += A.OTWB.B(1492360) + add;
    // The last three positions take fixed A.OTWB.B texts, so nothing the caller sets on Skill
    // reaches those columns.
    add = A.OTWB.B(1525);
    saveSQL += A.OTWB.B(2226) + add;
    target += A.OTWB.B(1492389);
    saveSQLPartFront += A.OTWB.B(1492412) + add;
    add = A.OTWB.B(1525);
    saveSQL += A.OTWB.B(2226) + add;
    target += A.OTWB.B(1492441);
    saveSQLPartFront += A.OTWB.B(1492464) + add;
    add = A.OTWB.B(1534);
    saveSQL += A.OTWB.B(2226) + add;
    target += A.OTWB.B(1492493);
    saveSQLPartFront += A.OTWB.B(1492516) + add;
    // Substring(2) and Substring(5) remove the leading characters that the first separator or
    // prefix added to each list. The reader is mapped by DTO.Skills.
    SqlDataReader sqlDataReader = await ErpWeb.Services.MyCode.Utils.I(A.OTWB.B(2383855), target.Substring(2), saveSQL.Substring(2), saveSQLPartFront.Substring(2), values.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
    return DTO.Skills(sqlDataReader);
  }

  /// <summary>
  /// Loads the current row, records a change log in LogSaveDB, then appends only the fields whose
  /// new value differs from the stored one.
  /// </summary>
  public static async Task<List<Skills>> SkillsUpdate(Skills Skill)
  {
    await BusinessLogic.ValidateBeforePost(Skill, Utils.CrudAction.Update);
    Skills Skill1 = await CRUD.Skills(Skill.SkillsID);
    string target = A.OTWB.B(1525);
    string values = A.OTWB.B(1525);
    // HttpContext.Current is null outside a web request, so this method can only run while a
    // request is being served.
    HttpRequest request = HttpContext.Current.Request;
    string userName = !request.IsAuthenticated ? A.OTWB.B(1525) : request.UserHostName;
    Skill.LogSaveDB = Models.KeyValue.LogSaveDB(Skill.LogSaveDB, request.UserHostAddress, userName, Skill.LogSaveDB, (IDictionary) Skill.OriginalValues, Skill.TransPartialJSON(Skill1.DecodePartialJSON((string) null, true), true));
    // A log longer than 2500 characters is passed to KeyValue.Substring with 2495. A
    // 3000-character log takes this path, while one of 2500 characters is kept as is.
    if (Skill.LogSaveDB.Length > 2500)
      Skill.LogSaveDB = Models.KeyValue.Substring(Skill.LogSaveDB, A.OTWB.B(84334), 2495);
    string add1 = A.OTWB.B(1525);
    string str = A.OTWB.B(1525);
    if (Skill.SkillsID != Skill1.SkillsID)
    {
      add1 = ErpWeb.Services.MyCode.Utils.valNull(Skill.SkillsID.ToString());
      str += A.OTWB.B(2383923) + add1;
      target += A.OTWB.B(2383948);
      values = values + A.OTWB.B(2226) + add1;
    }
    if (Skill.SkillsName != Skill1.SkillsName)
    {
      add1 = ErpWeb.Services.MyCode.Utils.valNull(Skill.SkillsName);
      str += A.OTWB.B(2383959) + add1;
      target += A.OTWB.B(2383759);
      values = values + A.OTWB.B(2226) + add1;
    }
    if (Skill.Abbrev != Skill1.Abbrev)
    {
      add1 = ErpWeb.Services.MyCode.Utils.valNull(Skill.Abbrev);
      str += A.OTWB.B(2383978) + add1;
      target += A.OTWB.B(2383815);
      values = values + A.OTWB.B(2226) + add1;
    }
    if (Skill.CreatedBy != Skill1.CreatedBy)
    {
      add1 = ErpWeb.Services.MyCode.Utils.valNull(Skill.CreatedBy.ToString(), true);
      str += A.OTWB.B(1492308) + add1;
      target += A.OTWB.B(1492285);
      values = values + A.OTWB.B(2226) + add1;
    }
    if (Skill.CreatedOn != Skill1.CreatedOn)
    {
      add1 = ErpWeb.Services.MyCode.Utils.valNull(Skill.CreatedOn.ToDateString());
      str += A.OTWB.B(1492360) + add1;
      target += A.OTWB.B(1492337);
      values = values + A.OTWB.B(2226) + add1;
    }
    // For UpdatedBy, UpdatedOn and IsActive, a difference triggers a fixed A.OTWB.B text rather
    // than the new property value.
    if (Skill.UpdatedBy != Skill1.UpdatedBy)
    {
      add1 = A.OTWB.B(2383989);
      str += A.OTWB.B(2384012) + add1;
      target += A.OTWB.B(1492389);
      values = values + A.OTWB.B(2226) + add1;
    }
    if (Skill.UpdatedOn != Skill1.UpdatedOn)
    {
      add1 = A.OTWB.B(2384041);
      str += A.OTWB.B(2384064) + add1;
      target += A.OTWB.B(1492441);
      values = values + A.OTWB.B(2226) + add1;
    }
    if (Skill.IsActive != Skill1.IsActive)
    {
      add1 = A.OTWB.B(2384088);
      str += A.OTWB.B(2384111) + add1;
      target += A.OTWB.B(1492493);
      values = values + A.OTWB.B(2226) + add1;
    }
    List<Skills> skillsList;
    // When either list is still empty, nothing is written and the stored row is read back by
    // SkillsID. Otherwise add1, which holds the last changed value, is passed as the fourth
    // argument.
    if (target != "" && values != "")
    {
      SqlDataReader sqlDataReader = await ErpWeb.Services.MyCode.Utils.I(A.OTWB.B(2384138, v1: true), target.Substring(2), values.Substring(2), add1, str.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
      skillsList = DTO.Skills(sqlDataReader);
    }
    else
      skillsList = DTO.Skills(await ErpWeb.Services.MyCode.Utils.V(A.OTWB.B(2384180) + Skill1.SkillsID));
    return skillsList;
  }
}
