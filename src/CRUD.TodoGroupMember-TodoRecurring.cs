using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models {
  public partial class CRUD {
    /// <summary>
    /// Each filter must be the word all in any letter case or an Int32; anything else throws before
    /// a query is built, and a null argument throws at ToLower.
    /// </summary>
    public async static Task<List<TodoGroupMember>> TodoGroupMember(string TableFilter, string ColumnFilter) {
      if (TableFilter.ToLower() != "all" && !Int32.TryParse(TableFilter, out _))
        throw new Exception("Invalid TableFilter");
      if (ColumnFilter.ToLower() != "all" && !Int32.TryParse(ColumnFilter, out _))
        throw new Exception("Invalid ColumnFilter");
      SqlDataReader SdrTodoGroupMembers = await V(
          Models.TodoGroupMember.ALL(TableFilter, ColumnFilter)
      );
      return DTO.TodoGroupMember(SdrTodoGroupMembers);
    }
    public async static Task<List<TodoGroupMember>> TodoGroupMember(
      string TableFilter, int ColumnFilter, int CurrentUserId) {
      SqlDataReader SdrTodoGroupMembers = await V(
          Models.TodoGroupMember.ALL(TableFilter, ColumnFilter, CurrentUserId)
      );
      return DTO.TodoGroupMember(SdrTodoGroupMembers);
    }
    public async static Task<List<TodoGroupMember>> TodoGroupMember(string TableFilter,
      string TodoGroupId, int AssignedTo, int ColumnFilter, int CurrentUserId) {
      int GroupId;
      var SafeTodoGroupId = Int32.TryParse(TodoGroupId, out GroupId)
          ? GroupId.ToString(CultureInfo.InvariantCulture)
          : "NULL";
      SqlDataReader SdrTodoGroupMembers = await V(
          Models.TodoGroupMember.ALL(TableFilter, ColumnFilter, CurrentUserId) +
          " and gm.GroupMemberFK=" + SafeTodoGroupId +
          " and gm.AssignedTo=" + AssignedTo.ToString(CultureInfo.InvariantCulture)
      );
      return DTO.TodoGroupMember(SdrTodoGroupMembers);
    }
    /// <summary>
    /// AssignedToList is appended directly after the ALL text with no separator, so it must carry
    /// its own leading space and connective.
    /// </summary>
    public async static Task<List<TodoGroupMember>> TodoGroupMember(
      string TableFilter, int ColumnFilter, int TodoGroupId, string AssignedToList) {
      SqlDataReader SdrTodoGroupMembers = await V(
          Models.TodoGroupMember.ALL(TableFilter, ColumnFilter, TodoGroupId) +
          AssignedToList
      );
      return DTO.TodoGroupMember(SdrTodoGroupMembers);
    }

    public async static Task<List<TodoRecurring>> Create(TodoRecurring TodoRecurring) {
      await BusinessLogic.ValidateBeforePost(TodoRecurring, Utils.CrudAction.Create);
      var SBColumns = "";
      var valNew = "";
      var valOld = "";
      var SBValuesNew = "";
      var valueToAdd = "";

      valueToAdd = Utils.valNull(TodoRecurring.TodoFK.ToString(CultureInfo.InvariantCulture), true);
      valNew = valNew + ",@" + valueToAdd;
      valOld = valOld + "," + valueToAdd; SBColumns += ",TodoFK";
      SBValuesNew = SBValuesNew + ",@new" + valueToAdd;
      valueToAdd = Utils.valNull(TodoRecurring.FrequencyFK.ToString(CultureInfo.InvariantCulture), true);
      valNew = valNew + ",@" + valueToAdd;
      valOld = valOld + "," + valueToAdd; SBColumns += ",FrequencyFK";
      SBValuesNew = SBValuesNew + ",@new" + valueToAdd;
      valueToAdd = Utils.valNull(Utils.ToDateString(TodoRecurring.StartDate));
      valNew = valNew + ",@" + valueToAdd;
      valOld = valOld + "," + valueToAdd; SBColumns += ",StartDate";
      SBValuesNew = SBValuesNew + ",@new" + valueToAdd;
      valueToAdd = Utils.valNull(Utils.ToDateString(TodoRecurring.EndDate));
      valNew = valNew + ",@" + valueToAdd;
      valOld = valOld + "," + valueToAdd; SBColumns += ",EndDate";
      SBValuesNew = SBValuesNew + ",@new" + valueToAdd;
      valueToAdd = Utils.valNull(TodoRecurring.CreatedBy.ToString(), true);
      valOld = valOld + "," + valueToAdd;
      SBValuesNew = SBValuesNew + ",@new" + valueToAdd; SBColumns += ",CreatedBy";
      valueToAdd = Utils.valNull(Utils.ToDateString(TodoRecurring.CreatedOn));
      valOld = valOld + "," + valueToAdd;
      SBValuesNew = SBValuesNew + ",@new" + valueToAdd; SBColumns += ",CreatedOn";
      valueToAdd = "NULL";
      valOld = valOld + "," + valueToAdd;
      SBValuesNew = SBValuesNew + ",@new" + valueToAdd; SBColumns += ",UpdatedBy";
      valueToAdd = "NULL";
      valOld = valOld + "," + valueToAdd;
      SBValuesNew = SBValuesNew + ",@new" + valueToAdd; SBColumns += ",UpdatedOn";
      valueToAdd = "NULL";
      valOld = valOld + "," + valueToAdd;
      SBValuesNew = SBValuesNew + ",@new" + valueToAdd; SBColumns += ",IsDeleted";
      // Substring(1) drops each list's leading comma, and Substring(2) drops the ",@" before the
      // first entry of the last list.
      SqlDataReader SdrTodoRecurring = await I(
          "TodoRecurring",
          SBColumns.Substring(1),
          valOld.Substring(1),
          SBValuesNew.Substring(1),
          valNew.Substring(2).Replace(",", ",")
      );
      return DTO.TodoRecurring(SdrTodoRecurring);
    }

    public async static Task<List<TodoRecurring>>
      Update(TodoRecurring TodoRecurring) {
      await BusinessLogic.ValidateBeforePost(TodoRecurring, Utils.CrudAction.Edit);
      var SBColumns = "";
      var valOld = "";
      var SBValuesOld = "";
      var valueToAdd = "";
      var CurrentlySaved = await CRUD.TodoRecurring(TodoRecurring);
      TodoRecurring OldTodoRecurring = CurrentlySaved;
      CurrentlySaved = null;

      valueToAdd = Utils.valNull(TodoRecurring.EntryID.ToString(CultureInfo.InvariantCulture), true);
      // Substring(5) later removes the ",@old" prefix, so the last argument to K is just the
      // rendered EntryID.
      SBValuesOld += ",@old" + valueToAdd;

      valueToAdd = Utils.valNull(TodoRecurring.TodoFK.ToString(CultureInfo.InvariantCulture), true);
      valOld = Utils.valNull(OldTodoRecurring.TodoFK.ToString(CultureInfo.InvariantCulture), true);
      if (valueToAdd != valOld) SBColumns += ",TodoFKChange" + valueToAdd;
      valueToAdd = Utils.valNull(TodoRecurring.FrequencyFK.ToString(CultureInfo.InvariantCulture), true);
      valOld = Utils.valNull(OldTodoRecurring.FrequencyFK.ToString(CultureInfo.InvariantCulture), true);
      if (valueToAdd != valOld) SBColumns += ",FrequencyFKChange" + valueToAdd;
      valueToAdd = Utils.valNull(Utils.ToDateString(TodoRecurring.StartDate));
      valOld = Utils.valNull(Utils.ToDateString(OldTodoRecurring.StartDate));
      if (valueToAdd != valOld) SBColumns += ",StartDateChange" + valueToAdd;
      valueToAdd = Utils.valNull(Utils.ToDateString(TodoRecurring.EndDate));
      valOld = Utils.valNull(Utils.ToDateString(OldTodoRecurring.EndDate));
      if (valueToAdd != valOld) SBColumns += ",EndDateChange" + valueToAdd;
      valueToAdd = Utils.valNull(TodoRecurring.UpdatedBy.ToString(), true);
      valOld = Utils.valNull(OldTodoRecurring.UpdatedBy.ToString(), true);
      if (valueToAdd != valOld) SBColumns += ",UpdatedByChange" + valueToAdd;
      valueToAdd = Utils.valNull(Utils.ToDateString(TodoRecurring.UpdatedOn));
      valOld = Utils.valNull(Utils.ToDateString(OldTodoRecurring.UpdatedOn));
      if (valueToAdd != valOld) SBColumns += ",UpdatedOnChange" + valueToAdd;
      valueToAdd = Utils.valNull(TodoRecurring.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
      valOld = Utils.valNull(OldTodoRecurring.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
      if (valueToAdd != valOld) SBColumns += ",IsDeletedChange" + valueToAdd;

      // When no column changed, nothing is sent and null is returned instead of a list.
      if (SBColumns == "") return null;
      SqlDataReader SdrTodoRecurring = await K(
          "TodoRecurring",
          SBColumns.Substring(1),
          SBValuesOld.Substring(5).Replace(",", ",")
      );
      return DTO.TodoRecurring(SdrTodoRecurring);
    }

    /// <summary>
    /// Deletes by EntryID and returns the int from M; the reload before it makes missing, stale or
    /// unauthorized rows throw first. Substring(2) removes ",@", leaving the plain EntryID text.
    /// </summary>
    public async static Task<int>
      Delete(TodoRecurring TodoRecurring) {
      await BusinessLogic.ValidateBeforePost(TodoRecurring, Utils.CrudAction.Delete);
      var valOld = "";
      var CurrentlySaved = await CRUD.TodoRecurring(TodoRecurring);
      TodoRecurring OldTodoRecurring = CurrentlySaved;
      CurrentlySaved = null;
      var EntryID = TodoRecurring.EntryID.ToString(CultureInfo.InvariantCulture);
      if (string.IsNullOrEmpty(EntryID)) EntryID = "NULL";
      valOld += ",@" + EntryID;
      return await M(
          "TodoRecurring",
          valOld.Substring(2).Replace(",", ",")
      );
    }
  }
}
