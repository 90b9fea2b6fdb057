/*
 * Reads and writes data change request processing records by composing SQL text, passing it to
 * Utils.V for reads or Utils.I for inserts and updates, and mapping the returned rows through
 * DTO.DataChangeRequestProcessing or DTO.DataChangeRequestProcessingAction. The read overloads
 * either wrap the paged query text from DataChangeRequestProcessing.ALL with an extra condition,
 * or call the procedure named by Constants.SpDataChangeRequestProcessing_R with literal arguments.
 * Create and Update for processing actions first await BusinessLogic.ValidateBeforePost. They then
 * build column, value, assignment and condition fragments in step, field by field, strip each
 * leading separator, and hand the fragments to a procedure. ValidateBeforeUpdate reloads a record
 * through the EntryID overload and checks its SysRowVersion and the editing user's rights.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Data;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region GET
        /// <summary>
        /// Returns the first page, using Utils.PageNumberDefault and Utils.PageSizeDefault with an
        /// empty sort string, through the same ALL query as the paged overload.
        /// </summary>
        public static async Task<List<DataChangeRequestProcessing>> DataChangeRequestProcessing()
        {
            return DTO.DataChangeRequestProcessing(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DataChangeRequestProcessing.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// Passes only the EntryID to the read procedure, formatted with invariant culture so the
        /// literal does not depend on the server locale; ValidateBeforeUpdate expects exactly one
        /// row back for an existing id.
        /// </summary>
        public static async Task<List<DataChangeRequestProcessing>> DataChangeRequestProcessing(int EntryID)
        {
            return DTO.DataChangeRequestProcessing(await ErpWeb.Services.MyCode.Utils.V("EXEC " + Constants.SpDataChangeRequestProcessing_R + " " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Calls the read procedure with four positional filters. Each argument is either the null
        /// literal in Constants.Null_String, compared after ToLower, or must parse as an int (the
        /// three keys) or a DateTime (CreatedOn). Anything else throws an exception naming the
        /// argument before any query runs; for example "5" passes as a key while "5a" throws.
        /// </summary>
        public static async Task<List<DataChangeRequestProcessing>> DataChangeRequestProcessing(string DataChangeRequestTypeFK, string ProcessingActionFK, string StatusFK, string CreatedOn)
        {
            // A null argument fails here at ToLower with a NullReferenceException instead of being
            // treated as the null literal.
            if (DataChangeRequestTypeFK.ToLower() != Constants.Null_String && !int.TryParse(DataChangeRequestTypeFK, out _))
                throw new Exception("Query 2 : Error in DataChangeRequestTypeFK");

            if (ProcessingActionFK.ToLower() != Constants.Null_String && !int.TryParse(ProcessingActionFK, out _))
                throw new Exception("Query 3 : Error in ProcessingActionFK");

            if (StatusFK.ToLower() != Constants.Null_String && !int.TryParse(StatusFK, out _))
                throw new Exception("Query 4 : Error in StatusFK");

            if (CreatedOn.ToLower() != Constants.Null_String && !DateTime.TryParse(CreatedOn, out _))
                throw new Exception("Query 5 : Error in CreatedOn");

            // The key arguments go in unquoted because they passed the int check or are the null
            // literal, while CreatedOn goes through Utils.SingleQuotesExceptNull; the argument
            // order must match the procedure's parameter order.
            return DTO.DataChangeRequestProcessing(await ErpWeb.Services.MyCode.Utils.V(
              "EXEC " + Constants.SpDataChangeRequestProcessing_R +
              " " + DataChangeRequestTypeFK +
              ", " + ProcessingActionFK +
              ", " + StatusFK +
              ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(CreatedOn)
              ));
        }

        /// <summary>
        /// Passes SqlSort, PageIndex and PageSize unchanged to ALL and maps the rows it returns.
        /// </summary>
        public static async Task<List<DataChangeRequestProcessing>> DataChangeRequestProcessing(string SqlSort, int PageIndex, int PageSize)
        {
            return DTO.DataChangeRequestProcessing(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DataChangeRequestProcessing.ALL(SqlSort, PageIndex, PageSize)));
        }

        public static async Task<List<DataChangeRequestProcessing>> DataChangeRequestProcessing(string SqlSort, int PageIndex, int PageSize, string ExtraParamAnd)
        {
            // ExtraParamAnd is appended directly after the ALL text, so it must pass
            // IsFilterCondition; otherwise "Invalid filter" is thrown and nothing is queried.
            if (!IsFilterCondition(ExtraParamAnd)) throw new Exception("Invalid filter");
            return DTO.DataChangeRequestProcessing(await ErpWeb.Services.MyCode.Utils.V(
                ErpWeb.Services.Models.DataChangeRequestProcessing.ALL(SqlSort, PageIndex, PageSize) + ExtraParamAnd));
        }

        public static async Task<List<DataChangeRequestProcessing>> DataChangeRequestProcessing(string SqlSort, string FieldName, int FieldValue, int PageIndex, int PageSize)
        {
            // FieldName is placed into the SQL as a bare identifier, so it must pass IsColumnName
            // or an ArgumentException is thrown; for example, FieldName "StatusFK" with FieldValue
            // 3 appends " AND StatusFK = 3" to the ALL text.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            return DTO.DataChangeRequestProcessing(await ErpWeb.Services.MyCode.Utils.V(
                ErpWeb.Services.Models.DataChangeRequestProcessing.ALL(SqlSort, PageIndex, PageSize) +
                " AND " + FieldName +
                " = " + FieldValue.ToString(CultureInfo.InvariantCulture)));
        }

        #endregion
        /// <summary>
        /// Builds four strings in step for each field. Params holds the column list, Values the
        /// literal list, and Updates the col=value assignments. Fields holds " AND col=value"
        /// conditions, and only the three key columns ProcessingActionFK, ParentFK and ActionBy
        /// contribute to it. Every fragment starts with a separator, which is cut off just before
        /// the procedure call.
        /// </summary>
        public static async Task<List<DataChangeRequestProcessingAction>> Create(
          DataChangeRequestProcessingAction DataChangeRequestProcessingAction)
        {
            // Validation runs before any SQL is composed, so an invalid model throws with no
            // database write.
            await BusinessLogic.ValidateBeforePost(DataChangeRequestProcessingAction, Utils.CrudAction.Create);

            string Fields = "";
            string Params = "";
            string Values = "";
            string Updates = "";
            string strValue = "";

            // The second argument true is passed to valNull for numeric and key columns;
            // ActionRequired, SortOrder and the CreatedOn date call valNull without it.
            strValue = Utils.valNull(DataChangeRequestProcessingAction.ProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            // The three conditions built here become the last argument to Utils.I, alongside the
            // column, value and assignment lists.
            Fields += " AND ProcessingActionFK=" + strValue;
            Params += ", ProcessingActionFK";
            Values += ", " + strValue;
            Updates += ", ProcessingActionFK=" + strValue;

            strValue = Utils.valNull(DataChangeRequestProcessingAction.ParentFK.ToString(), true);
            Fields += " AND ParentFK=" + strValue;
            Params += ", ParentFK";
            Values += ", " + strValue;
            Updates += ", ParentFK=" + strValue;

            strValue = Utils.valNull(DataChangeRequestProcessingAction.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            Fields += " AND ActionBy=" + strValue;
            Params += ", ActionBy";
            Values += ", " + strValue;
            Updates += ", ActionBy=" + strValue;

            strValue = Utils.valNull(DataChangeRequestProcessingAction.ActionRequired);
            Params += ", ActionRequired";
            Values += ", " + strValue;
            Updates += ", ActionRequired=" + strValue;

            strValue = Utils.valNull(DataChangeRequestProcessingAction.ExpectedDuration.ToString(CultureInfo.InvariantCulture), true);
            Params += ", ExpectedDuration";
            Values += ", " + strValue;
            Updates += ", ExpectedDuration=" + strValue;

            strValue = Utils.valNull(DataChangeRequestProcessingAction.DurationUnit.ToString(CultureInfo.InvariantCulture), true);
            Params += ", DurationUnit";
            Values += ", " + strValue;
            Updates += ", DurationUnit=" + strValue;

            strValue = Utils.valNull(DataChangeRequestProcessingAction.SortOrder);
            Params += ", SortOrder";
            Values += ", " + strValue;
            Updates += ", SortOrder=" + strValue;

            strValue = Utils.valNull(DataChangeRequestProcessingAction.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            Params += ", IsRequired";
            Values += ", " + strValue;
            Updates += ", IsRequired=" + strValue;

            strValue = Utils.valNull(DataChangeRequestProcessingAction.CreatedBy.ToString(), true);
            Params += ", CreatedBy";
            Values += ", " + strValue;
            Updates += ", CreatedBy=" + strValue;

            // CreatedOn is turned into text by Utils.ToDateString before valNull, so both the
            // value list and the assignment use that date format.
            strValue = Utils.valNull(Utils.ToDateString(DataChangeRequestProcessingAction.CreatedOn));
            Params += ", CreatedOn";
            Values += ", " + strValue;
            Updates += ", CreatedOn=" + strValue;

            // The audit columns of a new row are fixed rather than taken from the model: UpdatedBy
            // and UpdatedOn get the null literal, and IsDeleted gets Constants.False_String.
            strValue = Constants.Null_String;
            Params += ", " + Constants.UpdatedBy_String;
            Values += ", " + strValue;
            Updates += ", " + Constants.UpdatedBy_String + "=" + strValue;

            strValue = Constants.Null_String;
            Params += ", " + Constants.UpdatedOn_String;
            Values += ", " + strValue;
            Updates += ", " + Constants.UpdatedOn_String + "=" + strValue;

            strValue = Constants.False_String;
            Params += ", IsDeleted";
            Values += ", " + strValue;
            Updates += ", IsDeleted=" + strValue;

            // Substring(2) drops the leading ", " from each list, and Substring(5) drops the
            // leading " AND " from Fields. For example, " AND ProcessingActionFK=4 AND ..."
            // becomes "ProcessingActionFK=4 AND ...", and then every comma in the condition is
            // widened to " , ". Fields always holds three conditions, so these Substring calls
            // stay in range.
            return DTO.DataChangeRequestProcessingAction(await Utils.I(
              "EXEC " + Constants.SpDataChangeRequestProcessingAction_I, Params.Substring(2), Values.Substring(2), Updates.Substring(2), Fields.Substring(5).Replace(",", " , ")));
        }

        /// <summary>
        /// Loads the stored record by EntryID and throws "record not found" unless exactly one row
        /// comes back. A differing SysRowVersion throws "Bad SysRowVersion", so a client holding a
        /// stale copy cannot overwrite newer data. Permission checks follow, and the stored copy is
        /// returned.
        /// </summary>
        public static async Task<DataChangeRequestProcessing> ValidateBeforeUpdate(DataChangeRequestProcessing Model)
        {
            List<DataChangeRequestProcessing> OldList = await CRUD.DataChangeRequestProcessing(Model.EntryID);
            if (OldList == null || OldList.Count != 1) throw new Exception("Error : record not found");
            DataChangeRequestProcessing OldModel = OldList[0];
            if (OldModel.SysRowVersion != Model.SysRowVersion) throw new Exception("Bad SysRowVersion");
            // When UpdatedBy is unset, CreatedBy is unset, or the updater is the creator, all
            // permission checks are skipped.
            if (Model.UpdatedBy.HasValue && OldModel.CreatedBy.HasValue && OldModel.CreatedBy.Value != Model.UpdatedBy.Value)
            {
                // Any row returned means the updater's UserData row has IsAdmin=1, and an admin
                // skips the remaining checks.
                List<Config> IsAdmin = await DTO.Config("SELECT IsAdmin From UserData Where EntryID=" + (Model.UpdatedBy.Value).ToString() + " AND IsAdmin=1");
                if (IsAdmin == null || IsAdmin.Count == 0)
                {
                    // Loads the creator's UserData joined to User. The row is restricted to the
                    // current session's UserEntryID and SessionID from Utils.GetSessionValue, with
                    // Constants.Null_String as the default, and to active, undeleted users. The
                    // computed text, age, city, country and bank columns feed the DTO.UserData
                    // mapping.
                    List<UserData> UD = await DTO.UserData(
                      "SELECT *" +
                      ", CASE IsActive WHEN 1 THEN N'مفعل' ELSE N'غير مفعل' END IsActiveText " +
                      ", CASE IsDeleted WHEN 0 THEN N'مفعل' ELSE N'محذوف' END IsDeletedText " +
                      ", (SELECT Text FROM [V_AllConfig] WHERE TableName = 'UserData' AND ColumnName = 'Gender' AND CONVERT(nvarchar,[Value]) = UserData.Gender) GenderText, " +
                      " CONVERT(numeric,SUBSTRING(getdate(),1,10),103) - CONVERT(numeric,SUBSTRING(UserData.BirthDate,1,10),103) -  (CASE  WHEN CONVERT(numeric,SUBSTRING(UserData.BirthDate,4,2),103) > CONVERT(numeric,SUBSTRING(getdate(),4,2),103) THEN 1  WHEN CONVERT(numeric,SUBSTRING(UserData.BirthDate,4,2),103) = CONVERT(numeric,SUBSTRING(getdate(),4,2),103) AND  CONVERT(numeric,SUBSTRING(UserData.BirthDate,1,2),103) > CONVERT(numeric,SUBSTRING(getdate(),1,2),103)THEN 1  ELSE 0 END) as Age, " +
                      " (SELECT [CountryName] FROM [Country] WHERE [EntryID]=(SELECT City FROM [City] WHERE [EntryID]=UserData.City)) CountryName" +
                      ", (SELECT Text FROM [V_AllConfig] WHERE TableName = 'UserData' AND ColumnName = 'Nationality' AND CONVERT(nvarchar,[Value]) = UserData.Nationality) NationalityText" +
                      ", (SELECT [CityName] FROM [City] WHERE [EntryID]= UserData.City) CityName" +
                      ", (SELECT Text FROM [V_AllConfig] WHERE TableName = 'UserData' AND ColumnName = 'HeighestDegree' AND CONVERT(nvarchar,[Value]) = UserData.HeighestDegree) HeighestDegreeText" +
                      ", (SELECT Text FROM [V_AllConfig] WHERE TableName = 'UserData' AND ColumnName = 'MaritalStatus' AND CONVERT(nvarchar,[Value]) =  UserData.MaritalStatus) MaritalStatusText" +
                      ", (SELECT [BankName] FROM [Bank] WHERE [EntryID]=UserData.BankFK) BankName " +
                      "FROM [User] " +
                      "LEFT JOIN UserData on UserData.UserEntryID = User.EntryID " +
                      "WHERE UserData.UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, Constants.Null_String) + " AND User.SessionID = " + Utils.GetSessionValue(Sessions.SessionID, Constants.Null_String) + " " +
                      "AND UserData.EntryID = " + OldModel.CreatedBy.Value.ToString() + " " +
                      "AND User.IsActive = " + 1.ToString() + " AND User.IsDeleted = " + 0.ToString());
                    // The relation check runs only when an active, undeleted user row comes back;
                    // when none does, the method goes on to return OldModel without throwing.
                    if (UD != null && UD.Count > 0 && UD[0].IsActive && !UD[0].IsDeleted)
                    {
                        // dbo.GetRelation receives the updater id first and the creator id second,
                        // so swapping them changes the question asked of the database function.
                        System.Data.DataTable Dt =
                          await Utils.GetDTAsync("SELECT dbo.GetRelation(" + Model.UpdatedBy.Value.ToString() +
                          "," + OldModel.CreatedBy.Value.ToString() + ") Res", false, "", "");

                        // The first cell is compared as text; an empty result or a value equal to
                        // Constants.False_String throws "not permissions".
                        if (Dt == null || Dt.Rows.Count == 0 || Dt.Rows[0][0].ToString() == Constants.False_String)
                            throw new Exception("Error : not permissions");
                        Dt = null;
                    }

                    UD = null;
                }

                IsAdmin = null;
            }

            // Returns the stored copy rather than the incoming model, so callers can compare old
            // and new values.
            return OldModel;
        }

        /// <summary>
        /// After validation, the current row comes from CRUD.GetExistingObject. Updates gets
        /// col=new assignments, Params and Values get the columns and new literals, and Fields gets
        /// comma-separated Old_col=old pairs instead of AND conditions. CreatedBy, CreatedOn and
        /// IsDeleted are not sent, and valNull is called without the true argument used in Create.
        /// </summary>
        public static async Task<List<DataChangeRequestProcessingAction>> Update(
          DataChangeRequestProcessingAction DataChangeRequestProcessingAction)
        {
            await BusinessLogic.ValidateBeforePost(DataChangeRequestProcessingAction, Utils.CrudAction.Update);
            DataChangeRequestProcessingAction OldModel = await CRUD.GetExistingObject(DataChangeRequestProcessingAction);

            string Fields = "";
            string Params = "";
            string Values = "";
            string Updates = "";
            string strValue = "";

            // Each block computes the new value twice, once inside the assignment and once alone
            // for the value list, and keeps the two in the same column order.
            strValue = ", " + "ProcessingActionFK" + "=" + Utils.valNull(DataChangeRequestProcessingAction.ProcessingActionFK.ToString(CultureInfo.InvariantCulture));
            Updates += strValue;
            strValue = Utils.valNull(DataChangeRequestProcessingAction.ProcessingActionFK.ToString(CultureInfo.InvariantCulture));
            // The old value is read from OldModel and labeled with an Old_ prefix, so the
            // procedure receives both old and new values for each column.
            Fields += ", " + "Old_ProcessingActionFK=" + Utils.valNull(OldModel.ProcessingActionFK.ToString(CultureInfo.InvariantCulture));
            Params += ", ProcessingActionFK";
            Values += ", " + strValue;

            strValue = ", " + "ParentFK" + "=" + Utils.valNull(DataChangeRequestProcessingAction.ParentFK.ToString());
            Updates += strValue;
            strValue = Utils.valNull(DataChangeRequestProcessingAction.ParentFK.ToString());
            Fields += ", " + "Old_ParentFK=" + Utils.valNull(OldModel.ParentFK.ToString());
            Params += ", ParentFK";
            Values += ", " + strValue;

            strValue = ", " + "ActionBy" + "=" + Utils.valNull(DataChangeRequestProcessingAction.ActionBy.ToString(CultureInfo.InvariantCulture));
            Updates += strValue;
            strValue = Utils.valNull(DataChangeRequestProcessingAction.ActionBy.ToString(CultureInfo.InvariantCulture));
            Fields += ", " + "Old_ActionBy=" + Utils.valNull(OldModel.ActionBy.ToString(CultureInfo.InvariantCulture));
            Params += ", ActionBy";
            Values += ", " + strValue;

            strValue = ", " + "ActionRequired" + "=" + Utils.valNull(DataChangeRequestProcessingAction.ActionRequired);
            Updates += strValue;
            strValue = Utils.valNull(DataChangeRequestProcessingAction.ActionRequired);
            Fields += ", " + "Old_ActionRequired=" + Utils.valNull(OldModel.ActionRequired);
            Params += ", ActionRequired";
            Values += ", " + strValue;

            strValue = ", " + "ExpectedDuration" + "=" + Utils.valNull(DataChangeRequestProcessingAction.ExpectedDuration.ToString(CultureInfo.InvariantCulture));
            Updates += strValue;
            strValue = Utils.valNull(DataChangeRequestProcessingAction.ExpectedDuration.ToString(CultureInfo.InvariantCulture));
            Fields += ", " + "Old_ExpectedDuration=" + Utils.valNull(OldModel.ExpectedDuration.ToString(CultureInfo.InvariantCulture));
            Params += ", ExpectedDuration";
            Values += ", " + strValue;

            strValue = ", " + "DurationUnit" + "=" + Utils.valNull(DataChangeRequestProcessingAction.DurationUnit.ToString(CultureInfo.InvariantCulture));
            Updates += strValue;
            strValue = Utils.valNull(DataChangeRequestProcessingAction.DurationUnit.ToString(CultureInfo.InvariantCulture));
            Fields += ", " + "Old_DurationUnit=" + Utils.valNull(OldModel.DurationUnit.ToString(CultureInfo.InvariantCulture));
            Params += ", DurationUnit";
            Values += ", " + strValue;

            strValue = ", " + "SortOrder" + "=" + Utils.valNull(DataChangeRequestProcessingAction.SortOrder);
            Updates += strValue;
            strValue = Utils.valNull(DataChangeRequestProcessingAction.SortOrder);
            Fields += ", " + "Old_SortOrder=" + Utils.valNull(OldModel.SortOrder);
            Params += ", SortOrder";
            Values += ", " + strValue;

            strValue = ", " + "IsRequired" + "=" + Utils.valNull(DataChangeRequestProcessingAction.IsRequired.ToString(CultureInfo.InvariantCulture));
            Updates += strValue;
            strValue = Utils.valNull(DataChangeRequestProcessingAction.IsRequired.ToString(CultureInfo.InvariantCulture));
            Fields += ", " + "Old_IsRequired=" + Utils.valNull(OldModel.IsRequired.ToString(CultureInfo.InvariantCulture));
            Params += ", IsRequired";
            Values += ", " + strValue;

            strValue = ", " + "UpdatedBy" + "=" + Utils.valNull(DataChangeRequestProcessingAction.UpdatedBy.ToString());
            Updates += strValue;
            strValue = Utils.valNull(DataChangeRequestProcessingAction.UpdatedBy.ToString());
            Fields += ", " + "Old_UpdatedBy=" + Utils.valNull(OldModel.UpdatedBy.ToString());
            Params += ", " + Constants.UpdatedBy_String;
            Values += ", " + strValue;

            strValue = ", " + "UpdatedOn" + "=" + Utils.valNull(Utils.ToDateString(DataChangeRequestProcessingAction.UpdatedOn));
            Updates += strValue;
            strValue = Utils.valNull(Utils.ToDateString(DataChangeRequestProcessingAction.UpdatedOn));
            Fields += ", " + "Old_UpdatedOn=" + Utils.valNull(Utils.ToDateString(OldModel.UpdatedOn));
            Params += ", " + Constants.UpdatedOn_String;
            Values += ", " + strValue;

            // Fields starts with ", " here rather than " AND ", so Substring(2) is used instead of
            // Substring(5). The commas are then widened to " , ", and EntryID is passed last to
            // identify the row.
            return DTO.DataChangeRequestProcessingAction(await Utils.I(
            "EXEC " + Constants.SpDataChangeRequestProcessingAction_U, Params.Substring(2), Values.Substring(2), Updates.Substring(2), Fields.Substring(2).Replace(",", " , "), DataChangeRequestProcessingAction.EntryID));
        }

    }
}
