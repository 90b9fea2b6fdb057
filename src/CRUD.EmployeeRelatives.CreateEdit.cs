/*
 * Inserts and edits employee relative rows by rendering each field as SQL literal text and handing
 * the assembled strings to the shared Utils helpers. Create builds four strings in lockstep: a
 * column list, a value list, a named-parameter list and a condition. It passes them with the table
 * name to Utils.I and maps the returned reader through DTO.EmployeeRelatives. Edit builds one
 * "Column = value" list, turns it into stored-procedure arguments, checks the ErrNo the procedure
 * returns, and only then re-reads the row by ENTRY_ID. Both methods await
 * BusinessLogic.ValidateBeforePost before any SQL text is built.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System.Globalization;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region CreateRecord
        public static async Task<List<EmployeeRelatives>> Create(EmployeeRelatives employeeRelatives)
        {
            await BusinessLogic.ValidateBeforePost(employeeRelatives, MyCode.Utils.CrudAction.Create);

            #region initializing variables
            // Every fragment below starts with a separator (", " or " AND "), so no block needs a
            // first-item test; the leading separator is stripped once, when the strings are handed
            // to Utils.I.
            string SQLCreateColumns = "";
            string SQLUniqueCondition = "";
            string entryValue = "";
            string SQLCreateValues = "";
            string SQLCommandParameters = "";
            #endregion
            // Each field block adds exactly one entry to the columns, values and parameters, which
            // keeps the three lists aligned by position. A new field must add to all three, or the
            // column and value counts will differ.
            SQLCreateColumns += $@", {DbConstants.C_Hris_MV_EmployeeRelatives_FieldEmployeeFK}";
            // InvariantCulture keeps the number free of culture-specific grouping or decimal
            // marks, so the literal reads the same under any server locale.
            entryValue = employeeRelatives.EmployeeFK.ToString(System.Globalization.CultureInfo.InvariantCulture);
            entryValue = ErpWeb.Services.MyCode.Utils.valNull(entryValue, true);
            // Only EmployeeFK and NoncorporateFK go into SQLUniqueCondition; the other fields are
            // inserted but take no part in that condition.
            SQLUniqueCondition += $@" AND {DbConstants.C_Hris_MV_EmployeeRelatives_FieldEmployeeFK} = {entryValue}";
            SQLCreateValues += $@", {entryValue}";
            SQLCommandParameters += $@", @{DbConstants.C_Hris_MV_EmployeeRelatives_FieldEmployeeFK} = {entryValue}";

            SQLCreateColumns += $@", {DbConstants.C_Hris_MV_EmployeeRelatives_FieldNoncorporateFK}";
            entryValue = employeeRelatives.NoncorporateFK.ToString(System.Globalization.CultureInfo.InvariantCulture);
            entryValue = ErpWeb.Services.MyCode.Utils.valNull(entryValue, true);
            SQLUniqueCondition += $@" AND {DbConstants.C_Hris_MV_EmployeeRelatives_FieldNoncorporateFK} = {entryValue}";
            SQLCreateValues += $@", {entryValue}";
            SQLCommandParameters += $@", @{DbConstants.C_Hris_MV_EmployeeRelatives_FieldNoncorporateFK} = {entryValue}";

            SQLCreateColumns += $@", {DbConstants.C_Hris_MV_EmployeeRelatives_FieldRelationTypeFK}";
            entryValue = employeeRelatives.RelationTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture);
            entryValue = ErpWeb.Services.MyCode.Utils.valNull(entryValue, true);
            SQLCreateValues += $@", {entryValue}";
            SQLCommandParameters += $@", @{DbConstants.C_Hris_MV_EmployeeRelatives_FieldRelationTypeFK} = {entryValue}";

            SQLCreateColumns += $@", {DbConstants.C_Hris_MV_EmployeeRelatives_FieldIsDependentRelative}";
            entryValue = employeeRelatives.IsDependentRelative.ToString(System.Globalization.CultureInfo.InvariantCulture);
            entryValue = ErpWeb.Services.MyCode.Utils.valNull(entryValue, true);
            SQLCreateValues += $@", {entryValue}";
            SQLCommandParameters += $@", @{DbConstants.C_Hris_MV_EmployeeRelatives_FieldIsDependentRelative} = {entryValue}";

            SQLCreateColumns += $@", {DbConstants.C_Hris_MV_EmployeeRelatives_FieldIsNextOfKin}";
            entryValue = employeeRelatives.IsNextOfKin.ToString(System.Globalization.CultureInfo.InvariantCulture);
            entryValue = ErpWeb.Services.MyCode.Utils.valNull(entryValue, true);
            SQLCreateValues += $@", {entryValue}";
            SQLCommandParameters += $@", @{DbConstants.C_Hris_MV_EmployeeRelatives_FieldIsNextOfKin} = {entryValue}";

            SQLCreateColumns += $@", {DbConstants.C_Hris_MV_EmployeeRelatives_FieldCreatedBy}";
            entryValue = employeeRelatives.CreatedBy.ToString();
            entryValue = ErpWeb.Services.MyCode.Utils.valNull(entryValue, true);
            SQLCreateValues += $@", {entryValue}";
            SQLCommandParameters += $@", @{DbConstants.C_Hris_MV_EmployeeRelatives_FieldCreatedBy} = {entryValue}";

            SQLCreateColumns += $@", {DbConstants.C_Hris_MV_EmployeeRelatives_FieldCreatedOn}";
            entryValue = ErpWeb.Services.MyCode.Utils.ToDateString(employeeRelatives.CreatedOn);
            entryValue = ErpWeb.Services.MyCode.Utils.valNull(entryValue);
            SQLCreateValues += $@", {entryValue}";
            SQLCommandParameters += $@", @{DbConstants.C_Hris_MV_EmployeeRelatives_FieldCreatedOn} = {entryValue}";

            SQLCreateColumns += $@", {DbConstants.C_Hris_MV_EmployeeRelatives_FieldUpdatedBy}";
            // UpdatedBy and UpdatedOn are always inserted as the literal null, and IsActive below
            // is always 1, whatever the incoming object holds.
            entryValue = "null";
            SQLCreateValues += $@", {entryValue}";
            SQLCommandParameters += $@", @{DbConstants.C_Hris_MV_EmployeeRelatives_FieldUpdatedBy} = {entryValue}";

            SQLCreateColumns += $@", {DbConstants.C_Hris_MV_EmployeeRelatives_FieldUpdatedOn}";
            entryValue = "null";
            SQLCreateValues += $@", {entryValue}";
            SQLCommandParameters += $@", @{DbConstants.C_Hris_MV_EmployeeRelatives_FieldUpdatedOn} = {entryValue}";

            SQLCreateColumns += $@", {DbConstants.C_Hris_MV_EmployeeRelatives_FieldIsActive}";
            entryValue = "1";
            SQLCreateValues += $@", {entryValue}";
            SQLCommandParameters += $@", @{DbConstants.C_Hris_MV_EmployeeRelatives_FieldIsActive} = {entryValue}";

            // Substring(2) drops the leading ", " from each list and Substring(5) drops the
            // leading " AND " from the condition. Replace then turns every "= null" into "IS
            // NULL", because an equality test against NULL never matches in SQL. Example: with
            // EmployeeFK 12 and NoncorporateFK rendered as null, " AND E = 12 AND N = null"
            // becomes "E = 12 AND N IS NULL".
            SqlDataReader sqlDataReader = await MyCode.Utils.I("Hris_MV_EmployeeRelatives", SQLCreateColumns.Substring(2), SQLCreateValues.Substring(2), SQLCommandParameters.Substring(2), SQLUniqueCondition.Substring(5).Replace("= null", "IS NULL"));

            return DTO.EmployeeRelatives(sqlDataReader);
        }
        #endregion

        #region EditRecord
        public static async Task<List<EmployeeRelatives>> Edit(EmployeeRelatives employeeRelatives)
        {
            await BusinessLogic.ValidateBeforePost(employeeRelatives, MyCode.Utils.CrudAction.Edit);

            #region initializing variables
            // SQLSetParameters holds "Column = value" pairs joined by ", ". The last pair
            // (UpdatedOn) is appended without a separator, so the string needs no trimming.
            string SQLSetParameters = "";

            string entryValue = "";
            #endregion

            SQLSetParameters += $@"{DbConstants.C_Hris_MV_EmployeeRelatives_FieldEmployeeFK} = ";
            entryValue = employeeRelatives.EmployeeFK.ToString(System.Globalization.CultureInfo.InvariantCulture);
            entryValue = ErpWeb.Services.MyCode.Utils.valNull(entryValue);
            SQLSetParameters += $@"{entryValue}, ";

            SQLSetParameters += $@"{DbConstants.C_Hris_MV_EmployeeRelatives_FieldNoncorporateFK} = ";
            entryValue = employeeRelatives.NoncorporateFK.ToString(System.Globalization.CultureInfo.InvariantCulture);
            entryValue = ErpWeb.Services.MyCode.Utils.valNull(entryValue);
            SQLSetParameters += $@"{entryValue}, ";

            SQLSetParameters += $@"{DbConstants.C_Hris_MV_EmployeeRelatives_FieldRelationTypeFK} = ";
            entryValue = employeeRelatives.RelationTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture);
            entryValue = ErpWeb.Services.MyCode.Utils.valNull(entryValue);
            SQLSetParameters += $@"{entryValue}, ";

            SQLSetParameters += $@"{DbConstants.C_Hris_MV_EmployeeRelatives_FieldIsDependentRelative} = ";
            entryValue = employeeRelatives.IsDependentRelative.ToString(System.Globalization.CultureInfo.InvariantCulture);
            entryValue = ErpWeb.Services.MyCode.Utils.valNull(entryValue);
            SQLSetParameters += $@"{entryValue}, ";

            SQLSetParameters += $@"{DbConstants.C_Hris_MV_EmployeeRelatives_FieldIsNextOfKin} = ";
            entryValue = employeeRelatives.IsNextOfKin.ToString(System.Globalization.CultureInfo.InvariantCulture);
            entryValue = ErpWeb.Services.MyCode.Utils.valNull(entryValue);
            SQLSetParameters += $@"{entryValue}, ";

            SQLSetParameters += $@"{DbConstants.C_Hris_MV_EmployeeRelatives_FieldUpdatedBy} = ";
            // UpdatedBy here and UpdatedOn below are both read through .Value, so Edit requires
            // both to be set. An empty nullable throws InvalidOperationException before any SQL is
            // sent.
            entryValue = employeeRelatives.UpdatedBy.Value.ToString();
            entryValue = ErpWeb.Services.MyCode.Utils.valNull(entryValue);
            SQLSetParameters += $@"{entryValue}, ";

            SQLSetParameters += $@"{DbConstants.C_Hris_MV_EmployeeRelatives_FieldUpdatedOn} = ";
            entryValue = ErpWeb.Services.MyCode.Utils.ToDateString(employeeRelatives.UpdatedOn.Value);
            entryValue = ErpWeb.Services.MyCode.Utils.valNull(entryValue);
            SQLSetParameters += $@"{entryValue}";

            // Prefixing "@" and replacing every ", " with ", @" turns the SET list into named
            // procedure arguments: "A = 5, B = 1" becomes "@A = 5, @B = 1". This relies on no
            // rendered value containing ", ", since that text would also gain an "@".
            string SQLProcParameters = "@" + SQLSetParameters.Replace(", ", ", @");
            // The field arguments come first and the row key is appended last as @ENTRY_ID.
            string SQLUpdateCommand = $@"Hris_SP_Employee_Relatives_UPDATE {SQLProcParameters}, @ENTRY_ID = {employeeRelatives.EntryID}";
            // SQLCommand is only used as the exception message when the procedure reports a
            // nonzero ErrNo.
            string SQLCommand = $@"UPDATE {ErpWeb.Services.MyCode.Utils.SysDataSP}..[Hris_MV_EmployeeRelatives] SET {SQLSetParameters} WHERE ENTRY_ID = {employeeRelatives.EntryID};

            ";

            SqlDataReader sqlDataReader = await MyCode.Utils.V(SQLUpdateCommand);
            // The procedure's first result row must carry an ErrNo column. If no row comes back,
            // reading that column throws InvalidOperationException.
            sqlDataReader.Read();
            int errNo = Convert.ToInt32(sqlDataReader["ErrNo"]);
            sqlDataReader.Close();
            // A nonzero ErrNo stops the edit before the reload, so a failed update never returns a
            // row as if it had succeeded.
            if (errNo != 0) throw new Exception(SQLCommand);

            // Reloading by ENTRY_ID returns the row as stored after the procedure ran, rather than
            // echoing the caller's object.
            sqlDataReader = await MyCode.Utils.V(@"SELECT * FROM Hris_MV_EmployeeRelatives WHERE ENTRY_ID = " + employeeRelatives.EntryID);

            return DTO.EmployeeRelatives(sqlDataReader);
        }
        #endregion
    }
}
