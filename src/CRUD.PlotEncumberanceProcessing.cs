/*
 * Reads PlotEncumberanceProcessing rows, creates PlotEncumberanceProcessingAction rows and
 * rechecks a stored PlotEncumberanceProcessing before a change. Each read overload builds a query
 * string, awaits Utils.V for a SqlDataReader and passes that reader to
 * DTO.PlotEncumberanceProcessing to get a list. Create runs BusinessLogic.ValidateBeforePost
 * first, then grows four strings side by side, one step per field, and passes them to Utils.I.
 * Update reuses the EntryID overload to reload the row, then compares versions and, when editor
 * and creator differ, runs a chain of permission lookups.
 */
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
    /// Loads the first page: empty search text with Utils.PageNumberDefault and
    /// Utils.PageSizeDefault as the other two ALL arguments.
    /// </summary>
    public static async Task<List<PlotEncumberanceProcessing>> PlotEncumberanceProcessing()
    {
      SqlDataReader sqlDataReader1 = await Utils.V(ErpWeb.Services.Models.PlotEncumberanceProcessing.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
      return DTO.PlotEncumberanceProcessing(sqlDataReader1);
    }

    /// <summary>
    /// Appends the invariant-culture EntryID to the text from A.OTWB.B(2802098). Update depends on
    /// this overload and treats any row count other than one as a failure.
    /// </summary>
    public static async Task<List<PlotEncumberanceProcessing>> PlotEncumberanceProcessing(int EntryID)
    {
      SqlDataReader sqlDataReader1 = await Utils.V(A.OTWB.B(2802098) + EntryID.ToString(CultureInfo.InvariantCulture));
      return DTO.PlotEncumberanceProcessing(sqlDataReader1);
    }

    /// <summary>
    /// Each parameter either equals A.OTWB.B(1525) after ToLower, so letter case does not matter,
    /// or must parse: Param1 to Param3 as int, DateValue as DateTime under the current culture. A
    /// null parameter throws NullReferenceException from ToLower before any check.
    /// </summary>
    public static async Task<List<PlotEncumberanceProcessing>> Filter(
      string Param1,
      string Param2,
      string Param3,
      string DateValue)
    {
      int number;
      DateTime date;
      // The parsed values are discarded; the original strings are what get concatenated. For
      // example, Param1 "12" passes and "12a" throws with the text of A.OTWB.B(1600106).
      if (Param1.ToLower() != A.OTWB.B(1525) && !int.TryParse(Param1, out number))
        throw new Exception(A.OTWB.B(1600106));
      if (Param2.ToLower() != A.OTWB.B(1525) && !int.TryParse(Param2, out number))
        throw new Exception(A.OTWB.B(2802238));
      if (Param3.ToLower() != A.OTWB.B(1525) && !int.TryParse(Param3, out number))
        throw new Exception(A.OTWB.B(1588935));
      if (DateValue.ToLower() != A.OTWB.B(1525) && !DateTime.TryParse(DateValue, out date))
        throw new Exception(A.OTWB.B(1495405));
      SqlDataReader sqlDataReader1 = await Utils.V(A.OTWB.B(2802368) + Param1 + A.OTWB.B(2801796) + Param2 + A.OTWB.B(1588574) + Param3 + A.OTWB.B(1494544) + DateValue);
      return DTO.PlotEncumberanceProcessing(sqlDataReader1);
    }

    /// <summary>
    /// The three ALL arguments go in the order SearchString, TopRows, lang; the default-page
    /// overload passes the page number and page size into those same positions.
    /// </summary>
    public static async Task<List<PlotEncumberanceProcessing>> PlotEncumberanceProcessing(
      string SearchString,
      int TopRows,
      int lang)
    {
      SqlDataReader sqlDataReader1 = await Utils.V(ErpWeb.Services.Models.PlotEncumberanceProcessing.ALL(SearchString, TopRows, lang));
      return DTO.PlotEncumberanceProcessing(sqlDataReader1);
    }

    public static async Task<List<PlotEncumberanceProcessing>> PlotEncumberanceProcessing(
      string SearchString,
      string FieldName,
      int FieldValue,
      int TopRows,
      int lang)
    {
        // FieldName must pass IsColumnName before it is concatenated; a rejected name throws
        // ArgumentException naming FieldName and no query runs. FieldValue is an int, so only its
        // invariant-culture digits are appended.
        if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
      SqlDataReader sqlDataReader1 = await Utils.V(ErpWeb.Services.Models.PlotEncumberanceProcessing.ALL(SearchString, TopRows, lang) + A.OTWB.B(1493668) + FieldName + A.OTWB.B(1493675) + FieldValue.ToString(CultureInfo.InvariantCulture));
      return DTO.PlotEncumberanceProcessing(sqlDataReader1);
    }

    public static async Task<List<PlotEncumberanceProcessing>> PlotEncumberanceProcessing(
      string SearchString,
      int TopRows,
      int lang,
      string Condition)
    {
      // Condition is appended straight after the ALL text with no separator inserted. A condition
      // that fails IsFilterCondition throws a plain Exception before any query runs.
      if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
      SqlDataReader sqlDataReader1 = await Utils.V(ErpWeb.Services.Models.PlotEncumberanceProcessing.ALL(SearchString, TopRows, lang) + Condition);
      return DTO.PlotEncumberanceProcessing(sqlDataReader1);
    }

    /// <summary>
    /// Four strings grow in step: fieldNames, fieldValues, attNum1 and attNum2, each step adding an
    /// A.OTWB.B piece. Only ProcessingActionFK, ParentFK and ActionBy reach fieldNames; later
    /// fields feed only the other three strings.
    /// </summary>
    public static async Task<List<PlotEncumberanceProcessingAction>> Create(
      PlotEncumberanceProcessingAction processingAction)
    {
      await BusinessLogic.ValidateBeforePost(processingAction, Utils.CrudAction.Create);
      string fieldNames = "";
      string fieldValues = "";
      string attNum1 = "";
      string attNum2 = "";
      int processingActionFk = processingAction.ProcessingActionFK;
      string str1 = Utils.valNull(processingActionFk.ToString(CultureInfo.InvariantCulture), true);
      fieldNames = fieldNames + A.OTWB.B(1589170) + str1;
      fieldValues = fieldValues + A.OTWB.B(2226) + str1;
      attNum1 = attNum1 + A.OTWB.B(1589223);
      attNum2 = attNum2 + A.OTWB.B(1589264) + str1;
      string str2 = Utils.valNull(processingAction.ParentFK.ToString(), true);
      fieldNames = fieldNames + A.OTWB.B(1515402) + str2;
      fieldValues = fieldValues + A.OTWB.B(2226) + str2;
      attNum1 = attNum1 + A.OTWB.B(1515435);
      attNum2 = attNum2 + A.OTWB.B(1515456) + str2;
      // processingActionFk is reused as a scratch int for ActionBy, ExpectedDuration and
      // DurationUnit, so after this point it no longer holds ProcessingActionFK.
      processingActionFk = processingAction.ActionBy;
      string str3 = Utils.valNull(processingActionFk.ToString(CultureInfo.InvariantCulture), true);
      fieldNames = fieldNames + A.OTWB.B(1588574) + str3;
      fieldValues = fieldValues + A.OTWB.B(2226) + str3;
      attNum1 = attNum1 + A.OTWB.B(1529909);
      attNum2 = attNum2 + A.OTWB.B(1529930) + str3;
      string str4 = Utils.valNull(processingAction.ActionRequired);
      fieldValues = fieldValues + A.OTWB.B(2226) + str4;
      attNum1 = attNum1 + A.OTWB.B(1589311);
      attNum2 = attNum2 + A.OTWB.B(1589344) + str4;
      processingActionFk = processingAction.ExpectedDuration;
      string str5 = Utils.valNull(processingActionFk.ToString(CultureInfo.InvariantCulture), true);
      fieldValues = fieldValues + A.OTWB.B(2226) + str5;
      attNum1 = attNum1 + A.OTWB.B(1589383);
      attNum2 = attNum2 + A.OTWB.B(1589420) + str5;
      processingActionFk = processingAction.DurationUnit;
      string str6 = Utils.valNull(processingActionFk.ToString(CultureInfo.InvariantCulture), true);
      fieldValues = fieldValues + A.OTWB.B(2226) + str6;
      attNum1 = attNum1 + A.OTWB.B(1589463);
      attNum2 = attNum2 + A.OTWB.B(1589492) + str6;
      string str7 = Utils.valNull(processingAction.SortOrder);
      fieldValues = fieldValues + A.OTWB.B(2226) + str7;
      attNum1 = attNum1 + A.OTWB.B(1589527);
      attNum2 = attNum2 + A.OTWB.B(1589550) + str7;
      bool flag = processingAction.IsRequired;
      string str8 = Utils.valNull(flag.ToString(CultureInfo.InvariantCulture), true);
      fieldValues = fieldValues + A.OTWB.B(2226) + str8;
      attNum1 = attNum1 + A.OTWB.B(1511118);
      attNum2 = attNum2 + A.OTWB.B(1511143) + str8;
      string str9 = Utils.valNull(processingAction.CreatedBy.ToString(), true);
      fieldValues = fieldValues + A.OTWB.B(2226) + str9;
      attNum1 = attNum1 + A.OTWB.B(1492285);
      attNum2 = attNum2 + A.OTWB.B(1492308) + str9;
      string str10 = Utils.valNull(Utils.ToDateString(processingAction.CreatedOn));
      fieldValues = fieldValues + A.OTWB.B(2226) + str10;
      attNum1 = attNum1 + A.OTWB.B(1492337);
      attNum2 = attNum2 + A.OTWB.B(1492360) + str10;
      // The last three columns ignore processingAction and take fixed values: A.OTWB.B(1525)
      // twice, then A.OTWB.B(1534).
      string str11 = A.OTWB.B(1525);
      fieldValues = fieldValues + A.OTWB.B(2226) + str11;
      attNum1 = attNum1 + A.OTWB.B(1492389);
      attNum2 = attNum2 + A.OTWB.B(1492412) + str11;
      string str12 = A.OTWB.B(1525);
      fieldValues = fieldValues + A.OTWB.B(2226) + str12;
      attNum1 = attNum1 + A.OTWB.B(1492441);
      attNum2 = attNum2 + A.OTWB.B(1492464) + str12;
      string str13 = A.OTWB.B(1534);
      fieldValues = fieldValues + A.OTWB.B(2226) + str13;
      attNum1 = attNum1 + A.OTWB.B(1492493);
      attNum2 = attNum2 + A.OTWB.B(1492516) + str13;
      // Substring(5) and Substring(2) drop the first five and two characters of their strings.
      // Changing the first piece appended to any of them changes what gets cut.
      string s1 = fieldNames.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621));
      string s2 = fieldValues.Substring(2);
      string s3 = attNum1.Substring(2);
      string s4 = attNum2.Substring(2);
      // The pieces go to Utils.I in the order s3, s2, s4, s1, not the order they were built.
      SqlDataReader sqlDataReader1 = await Utils.I(A.OTWB.B(2802530), s3, s2, s4, s1);
      return DTO.PlotEncumberanceProcessingAction(sqlDataReader1);
    }

    /// <summary>
    /// No write happens here: the stored row is reloaded and returned. It throws if there is not
    /// exactly one row or if SysRowVersion differs. Permissions are checked only when UpdatedBy and
    /// the stored CreatedBy both have values and differ.
    /// </summary>
    public static async Task<PlotEncumberanceProcessing> Update(
      PlotEncumberanceProcessing PlotEncumberanceProcessing)
    {
      List<PlotEncumberanceProcessing> EncumberanceProcessings = await CRUD.PlotEncumberanceProcessing(PlotEncumberanceProcessing.EntryID);
      if (EncumberanceProcessings == null || EncumberanceProcessings.Count != 1)
        throw new Exception(A.OTWB.B(1492669));
      PlotEncumberanceProcessing dbItem = EncumberanceProcessings[0];
      if (!(dbItem.SysRowVersion == PlotEncumberanceProcessing.SysRowVersion))
        throw new Exception(A.OTWB.B(1492740));
      if (PlotEncumberanceProcessing.UpdatedBy.HasValue && dbItem.CreatedBy.HasValue && dbItem.CreatedBy.Value != PlotEncumberanceProcessing.UpdatedBy.Value)
      {
        // A non-empty Config list, queried with UpdatedBy, returns the stored row at once and
        // skips the user and access checks.
        List<Config> conf = await DTO.Config(A.OTWB.B(14533) + PlotEncumberanceProcessing.UpdatedBy.Value.ToString() + A.OTWB.B(14705));
        if (conf != null && conf.Count > 0)
          return dbItem;
        // If no active, non-deleted user comes back for the session values and the stored
        // CreatedBy, the access check is skipped and the stored row is returned.
        List<UserData> users = await DTO.UserData(A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(393186) + dbItem.CreatedBy.Value.ToString() + A.OTWB.B(16452) + 1.ToString() + A.OTWB.B(16477) + 1.ToString());
        if (users != null && users.Count > 0 && (users[0].IsActive && !users[0].IsDeleted))
        {
          DataTable dataTable = await Utils.GetDTAsync(A.OTWB.B(1492892) + PlotEncumberanceProcessing.UpdatedBy.Value.ToString() + A.OTWB.B(2226) + dbItem.CreatedBy.Value.ToString() + A.OTWB.B(1492969), false, "", "");
          // Access is refused when the table is null or empty, or when its first cell's text
          // equals A.OTWB.B(1534).
          if (dataTable == null || dataTable.Rows.Count == 0 || dataTable.Rows[0][0].ToString() == A.OTWB.B(1534))
            throw new Exception(A.OTWB.B(1492988));
        }
      }
      return dbItem;
    }
  }
}
