/*
 * Reads AddressLocationUsage and DaysOfWeek records, and creates, edits and deletes DaysOfWeek
 * rows, in the partial CRUD class. Each read disposes its reader after DTO has mapped it to a
 * list. Writes await BusinessLogic.ValidateBeforePost first. Edit and Delete then go through
 * ReadForUpdate, which loads the row by EntryID, rejects a changed SysRowVersion and runs
 * owner-permission checks when the editor is not the creator. Create and Edit build SQL fragments
 * as strings and pass them, with ERPTables.DaysOfWeek, to the Utils helpers.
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
    public partial class CRUD {
        /// <summary>
        /// Appends OrderBy to the paged query from AddressLocationUsage.ALL, but only after
        /// IsFilterCondition accepts it. FilterClause is passed to ALL.
        /// </summary>
        public static async Task<List<AddressLocationUsage>> AddressLocationUsage(string FilterClause, int PageNumber, int PageSize, string OrderBy)
        {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            // The using block disposes the reader once DTO.AddressLocationUsage has mapped it.
            using (var reader = await Utils.V(Services.Models.AddressLocationUsage.ALL(FilterClause, PageNumber, PageSize) + OrderBy))
            {
                return DTO.AddressLocationUsage(reader);
            }
        }

        public static async Task<List<DaysOfWeek>> DaysOfWeek(int EntryID)
        {
            // tAutoNumber is a table alias, and WHERE 1=1 lets the EntryID condition be appended
            // with AND.
            using (var reader = await Utils.V("SELECT * FROM dbo.tbDaysOfWeek tAutoNumber WHERE 1=1" + " AND tAutoNumber.EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)))
            {
                return DTO.DaysOfWeek(reader);
            }
        }

        public static async Task<List<DaysOfWeek>> DaysOfWeek(string FieldNameOrCode)
        {
            // A value longer than 20 characters is rejected unless it is 'undefined' in any letter
            // case. The value then goes to SP_DaysOfWeek through Utils.SingleQuotesExceptNull.
            if (FieldNameOrCode.ToLower() != "undefined" && FieldNameOrCode.Length > 20)
                throw new Exception("Invalide Field Name or Field Code");
            using (var reader = await Utils.V("SP_DaysOfWeek " + Utils.SingleQuotesExceptNull(FieldNameOrCode)))
            {
                return DTO.DaysOfWeek(reader);
            }
        }
        /// <summary>
        /// Reads the default page of all days with no filter clause.
        /// </summary>
        public static async Task<List<DaysOfWeek>> DaysOfWeek()
        {
            using (var reader = await Utils.V(Services.Models.DaysOfWeek.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)))
            {
                return DTO.DaysOfWeek(reader);
            }
        }

        /// <summary>
        /// Reads a page with the caller's filter clause passed to DaysOfWeek.ALL.
        /// </summary>
        public static async Task<List<DaysOfWeek>> DaysOfWeek(string FilterClause, int PageNumber, int PageSize)
        {
            using (var reader = await Utils.V(Services.Models.DaysOfWeek.ALL(FilterClause, PageNumber, PageSize)))
            {
                return DTO.DaysOfWeek(reader);
            }
        }

        /// <summary>
        /// Inserts a day. Only DaysOfWeekName goes into nullCheck, so it is the single condition in
        /// the key string passed last to Utils.I.
        /// </summary>
        public static async Task<List<DaysOfWeek>> Create(DaysOfWeek data)
        {
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Create);
            
            string FieldNames = "";
            string FieldValues = "";
            string dataField="";
            string nullCheck = "";
            string FieldsNameValue = "";
            
            // The name is passed to valNull without the second flag, like the date fields and
            // unlike the numeric CreatedBy below.
            dataField = Utils.valNull(data.DaysOfWeekName);
            nullCheck = nullCheck + " AND [DaysOfWeekName]=" + dataField;
            FieldValues = FieldValues + ", " + dataField +"";
            FieldNames = FieldNames + ", [DaysOfWeekName]";
            FieldsNameValue = FieldsNameValue + ", [DaysOfWeekName]=" + dataField;

            dataField = Utils.valNull(data.CreatedBy.ToString(), true);
            FieldValues = FieldValues + ", " + dataField +"";
            FieldNames = FieldNames + ", [CreatedBy]";
            FieldsNameValue = FieldsNameValue + ", [CreatedBy]=" + dataField;

            dataField = Utils.valNull(Utils.ToDateString(data.CreatedOn));
            FieldValues = FieldValues + ", " + dataField +"";
            FieldNames = FieldNames + ", [CreatedOn]";
            FieldsNameValue = FieldsNameValue + ", [CreatedOn]=" + dataField;

            // Every new row gets UpdatedBy and UpdatedOn as the literal NULL and IsDeleted as 0.
            dataField = "NULL";
            FieldValues = FieldValues + ", " + dataField +"";
            FieldNames = FieldNames + ", [UpdatedBy]";
            FieldsNameValue = FieldsNameValue + ", [UpdatedBy]=" + dataField;

            dataField = "NULL";
            FieldValues = FieldValues + ", " + dataField +"";
            FieldNames = FieldNames + ", [UpdatedOn]";
            FieldsNameValue = FieldsNameValue + ", [UpdatedOn]=" + dataField;

            dataField = "0";
            FieldValues = FieldValues + ", " + dataField +"";
            FieldNames = FieldNames + ", [IsDeleted]";
            FieldsNameValue = FieldsNameValue + ", [IsDeleted]=" + dataField;

            // Substring(5) drops the leading ' AND ' from the key string, and any ' OR ' text is
            // removed before the call.
            using (var corporate_reader = await Utils.I(ERPTables.DaysOfWeek, FieldNames.Substring(2), FieldValues.Substring(2), FieldsNameValue.Substring(2), nullCheck.Substring(5).Replace(" OR ", "")))
            {
                return DTO.DaysOfWeek(corporate_reader);
            }
        }

        /// <summary>
        /// Updates only the columns that differ from the stored row, with the row matched by
        /// EntryID.
        /// </summary>
        public static async Task<List<DaysOfWeek>> Edit(DaysOfWeek data)
        {
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Edit);

            string FieldsNameValue = "";
            string fieldName = "";
            string nullCheck = "";
            string dataField = "";

            // ReadForUpdate throws on a missing row, a changed SysRowVersion or a refused
            // permission, so the comparisons below use freshly loaded stored values.
            DaysOfWeek FromDB_DaysOfWeek = await ReadForUpdate(data);

            dataField = Utils.valNull(data.EntryID.ToString(CultureInfo.InvariantCulture), true);
            nullCheck = nullCheck + " AND EntryID=" + dataField;

            dataField = Utils.valNull(data.DaysOfWeekName);
            fieldName = Utils.valNull(FromDB_DaysOfWeek.DaysOfWeekName);
            // Both sides are formatted the same way, so string inequality marks a change.
            // CreatedBy and CreatedOn are never compared, so Edit never updates them.
            if (dataField != fieldName) FieldsNameValue = FieldsNameValue + ", [DaysOfWeekName]=" + dataField;

            dataField = Utils.valNull(data.UpdatedBy.ToString(), true);
            fieldName = Utils.valNull(FromDB_DaysOfWeek.UpdatedBy.ToString(), true);
            if (dataField != fieldName) FieldsNameValue = FieldsNameValue + ", [UpdatedBy]=" + dataField +"";

            dataField = Utils.valNull(Utils.ToDateString(data.UpdatedOn));
            fieldName = Utils.valNull(Utils.ToDateString(FromDB_DaysOfWeek.UpdatedOn));
            if (dataField != fieldName) FieldsNameValue = FieldsNameValue + ", [UpdatedOn]=" + dataField;

            dataField = Utils.valNull(data.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            fieldName =  Utils.valNull(FromDB_DaysOfWeek.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (dataField != fieldName) FieldsNameValue = FieldsNameValue + ", [IsDeleted]=" + dataField +"";

            // When no column changed, no update is sent and null is returned rather than an empty
            // list.
            if (FieldsNameValue == "") return null;

            // FieldsNameValue loses its leading ', ' and nullCheck its leading ' AND ' before
            // Utils.K receives them.
            using (var reader= await Utils.K(ERPTables.DaysOfWeek,FieldsNameValue.Substring(2),nullCheck.Substring(5).Replace(" OR ",""))){ 
                return DTO.DaysOfWeek(reader);
            }
        }
        /// <summary>
        /// Deletes by EntryID once ReadForUpdate succeeds, and returns the integer from Utils.M.
        /// </summary>
        public static async Task<int> Delete(DaysOfWeek data)
        {
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Delete);

            string nullCheck = "";
            string dataField = "";
            DaysOfWeek FromDB_DaysOfWeek = await ReadForUpdate(data);

            dataField = data.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(dataField)) dataField = "NULL";
            nullCheck = nullCheck + " AND EntryID=" + dataField;
            return await Utils.M(ERPTables.DaysOfWeek, nullCheck.Substring(5).Replace(" OR ", ""));
        }
        /// <summary>
        /// Returns the stored row for data.EntryID. Exactly one row must exist, its SysRowVersion
        /// must equal the caller's, and an editor who is not the creator must pass the permission
        /// checks.
        /// </summary>
        private static async Task<DaysOfWeek> ReadForUpdate(DaysOfWeek data) {
            var list = await DaysOfWeek(data.EntryID);
            if (list == null || list.Count != 1)
                throw new Exception("Record not found.");

            DaysOfWeek FromDB_DaysOfWeek = list[0];
            if (FromDB_DaysOfWeek.SysRowVersion != data.SysRowVersion)
                throw new Exception("Record has been changed by another user.");

            // The checks below apply only when UpdatedBy is set, the stored CreatedBy is set, and
            // the two differ.
            if (data.UpdatedBy.HasValue && FromDB_DaysOfWeek.CreatedBy.HasValue && FromDB_DaysOfWeek.CreatedBy.Value != data.UpdatedBy.Value)
            {
                var appConfigs = await DTO.Config(Utils.V(data.UpdatedBy.Value.ToString()));

                // Any Config row for the editor returns the stored row without the user and
                // permission checks.
                if (appConfigs != null && appConfigs.Count > 0)
                {
                    return FromDB_DaysOfWeek;
                }

                var loggedInUser = await DTO.UserData(UserDataTempBE.GetData(Utils.GetSessionValue(Sessions.UserEntryID), Utils.GetSessionValue(Sessions.SessionID), FromDB_DaysOfWeek.CreatedBy.Value.ToString(), 1, 1));
                // Only an active, non-deleted first user row leads to SP_CheckOwnerOnlyPermission.
                // Otherwise the stored row is returned without that check.
                if (loggedInUser != null && loggedInUser.Count > 0 && loggedInUser[0].IsActive && !(loggedInUser[0].IsDeleted))
                {
                    System.Data.DataTable dt = await Utils.GetDTAsync("EXEC common.SP_CheckOwnerOnlyPermission " + data.UpdatedBy.Value.ToString() + ", " + FromDB_DaysOfWeek.CreatedBy.Value.ToString() + ", N'Days Of Week'", false, "", "");

                    // No result, or a first cell of 0, refuses the change with the standard
                    // not-allowed message.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception(Constants.ERROR_MESSAGES.YOU_ARE_NOT_ALLOWED_TO_PERFORM_THIS_OPERATION);
                    }
                }
            }

            return FromDB_DaysOfWeek;
        }
    }
}
