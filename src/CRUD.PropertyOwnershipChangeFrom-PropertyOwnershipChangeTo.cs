/*
 * Reads PropertyOwnershipChangeFrom rows through several overloads, and creates, updates and
 * deletes PropertyOwnershipChangeTo rows through the methods C, U and D. Each read builds SQL
 * text, either a stored procedure EXEC or the text from PropertyOwnershipChangeFrom.ALL plus extra
 * clauses. It passes that text to Utils.V and maps the reader with
 * DTO.PropertyOwnershipChangeFrom. C, U and D each await BusinessLogic.ValidateBeforePost first. U
 * and D then fetch the stored row through CRUD.PropertyOwnershipChangeTo_Put before building their
 * statements. Fragments start with ",\n" or " AND ", and that first separator is cut off with
 * Substring before the strings reach Utils.I, Utils.K or Utils.M.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Both parameters default to "", which is neither "null" nor an int, so a call with no
        /// arguments throws at the first check. Accepted values go into the EXEC unquoted and by
        /// position. For example, ("5", "null") gives "EXEC [PropertyOwnershipChangeFrom_Fetch]
        /// 5,null".
        /// </summary>
        public static async System.Threading.Tasks.Task<List<PropertyOwnershipChangeFrom>> PropertyOwnershipChangeFrom(string ApplicantPropertyChangeEntersID = "", string OwnershipChangeWorkflowID = "")
        {
            if ((ApplicantPropertyChangeEntersID.ToLower() != "null") && (!int.TryParse(ApplicantPropertyChangeEntersID, out int integerParse1))) throw new Exception("Parameter(1) bad data type receive");
            if ((OwnershipChangeWorkflowID.ToLower() != "null") && (!int.TryParse(OwnershipChangeWorkflowID, out int integerParse2))) throw new Exception("Parameter(2) bad data type receive");

            var dataTable = await Utils.V("EXEC [PropertyOwnershipChangeFrom_Fetch] " + ApplicantPropertyChangeEntersID + "," + OwnershipChangeWorkflowID);
            var dtos = DTO.PropertyOwnershipChangeFrom(dataTable);

            return dtos;
        }

        public static async System.Threading.Tasks.Task<List<PropertyOwnershipChangeFrom>> PropertyOwnershipChangeFrom(string ApplicantPropertyChangeEntersID, int ApplicantUserID, int AgentUserID)
        {
            // No validation happens here; the three arguments go straight to the ALL builder.
            var dataTable = await Utils.V(Models.PropertyOwnershipChangeFrom.ALL(ApplicantPropertyChangeEntersID, ApplicantUserID, AgentUserID));
            var dtos = DTO.PropertyOwnershipChangeFrom(dataTable);
            return dtos;
        }

        public static async System.Threading.Tasks.Task<List<PropertyOwnershipChangeFrom>> PropertyOwnershipChangeFrom(string ApplicantPropertyChangeEntersID, int AgentUserID, int EntryID, string CustomWhereString)
        {
            // CustomWhereString is appended verbatim after the ALL text, so it must pass
            // IsFilterCondition first, or the method throws before any query.
            if (!IsFilterCondition(CustomWhereString)) throw new Exception("Invalid filter");
            var dataTable = await Utils.V(Models.PropertyOwnershipChangeFrom.ALL(ApplicantPropertyChangeEntersID, AgentUserID, EntryID) + CustomWhereString);
            var dtos = DTO.PropertyOwnershipChangeFrom(dataTable);
            return dtos;
        }

        public static async System.Threading.Tasks.Task<List<PropertyOwnershipChangeFrom>> PropertyOwnershipChangeFrom(string ApplicantPropertyChangeEntersID, string ColumnName, int ColumnValue, int ApplicantUserID, int AgentUserID)
        {
            // ColumnName is wrapped in brackets with each "]" doubled, so "a]b" becomes [a]]b] and
            // null becomes []. The clause starts on a new line with WHERE, and ColumnValue is
            // added as invariant digits.
            var dataTable = await Utils.V(Models.PropertyOwnershipChangeFrom.ALL(ApplicantPropertyChangeEntersID, ApplicantUserID, AgentUserID) + "\nWHERE [" + (ColumnName ?? "").Replace("]", "]]") + "] = " + ColumnValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            var dtos = DTO.PropertyOwnershipChangeFrom(dataTable);
            return dtos;
        }

        /// <summary>
        /// C builds four parallel strings: column names, insert values, "[col] = value"
        /// assignments, and AND conditions in ColumnValues. Only PropertyOwnershipChange and
        /// OwnerFK are added to ColumnValues, so those two columns form the match condition sent to
        /// Utils.I.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<PropertyOwnershipChangeTo>> C(PropertyOwnershipChangeTo oddto)
        {
            await BusinessLogic.ValidateBeforePost(oddto, Utils.CrudAction.Create);

            string insertValues = "";
            string ColumnValues = "";
            string strValue = "";
            string columnNames = "";
            string sqlParameters = "";

            strValue = Utils.valNull(oddto.PropertyOwnershipChange.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            ColumnValues += " AND [PropertyOwnershipChange] = " + strValue;
            insertValues += ",\n" + strValue;
            columnNames += ",\n[PropertyOwnershipChange]";
            sqlParameters += ",\n[PropertyOwnershipChange] = " + strValue;

            strValue = Utils.valNull(oddto.OwnerFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            ColumnValues += " AND [OwnerFK] = " + strValue;
            insertValues += ",\n" + strValue;
            columnNames += ",\n[OwnerFK]";
            sqlParameters += ",\n[OwnerFK] = " + strValue;

            // OwnershipInterestPercent is nullable. A missing value becomes "" before valNull, so
            // both cases reach valNull as a string.
            strValue = Utils.valNull(oddto.OwnershipInterestPercent?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            insertValues += ",\n" + strValue;
            columnNames += ",\n[OwnershipInterestPercent]";
            sqlParameters += ",\n[OwnershipInterestPercent] = " + strValue;

            strValue = Utils.valNull(oddto.CreatedBy.ToString(), true);
            insertValues += ",\n" + strValue;
            columnNames += ",\n[CreatedBy]";
            sqlParameters += ",\n[CreatedBy] = " + strValue;

            strValue = Utils.valNull(Utils.ToDateString(oddto.CreatedOn));
            insertValues += ",\n" + strValue;
            columnNames += ",\n[CreatedOn]";
            sqlParameters += ",\n[CreatedOn] = " + strValue;

            // On create, UpdatedBy and UpdatedOn are always written as null and IsDeleted as 0,
            // regardless of the incoming object.
            strValue = "null";
            insertValues += ",\n" + strValue;
            columnNames += ",\n[UpdatedBy]";
            sqlParameters += ",\n[UpdatedBy] = " + strValue;

            strValue = "null";
            insertValues += ",\n" + strValue;
            columnNames += ",\n[UpdatedOn]";
            sqlParameters += ",\n[UpdatedOn] = " + strValue;

            strValue = "0";
            insertValues += ",\n" + strValue;
            columnNames += ",\n[IsDeleted]";
            sqlParameters += ",\n[IsDeleted] = " + strValue;

            // Substring(2) removes the two-character ",\n" in front of the first fragment, and
            // Substring(5) removes the leading " AND ". The Replace turns any "= ''," in the
            // condition into "= NULL,".
            var dataTable = await Utils.I("PropertyOwnershipChangeTo", columnNames.Substring(2), insertValues.Substring(2), sqlParameters.Substring(2), ColumnValues.Substring(5).Replace("= '',", "= NULL,"));
            var dto = DTO.PropertyOwnershipChangeTo(dataTable);
            return dto;
        }

        public static async System.Threading.Tasks.Task<List<PropertyOwnershipChangeTo>> U(PropertyOwnershipChangeTo oddto)
        {
            await BusinessLogic.ValidateBeforePost(oddto, Utils.CrudAction.Edit);

            string columnNames = "";
            string sqlParameters = "";
            string strValue = "";
            string strOldValue = "";

            // The stored row is copied into oldRecord, and every comparison below reads its old
            // values from there.
            var oldItem = await CRUD.PropertyOwnershipChangeTo_Put(oddto);
            var oldRecord = oldItem;
            oldItem = null;
            strValue = Utils.valNull(oddto.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sqlParameters += ",\n@EntryID = " + strValue;

            strValue = Utils.valNull(oddto.PropertyOwnershipChange.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            strOldValue = Utils.valNull(oldRecord.PropertyOwnershipChange.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (strValue != strOldValue) { columnNames += ",\n[PropertyOwnershipChange] = " + strValue; }
            strValue = Utils.valNull(oddto.OwnerFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            strOldValue = Utils.valNull(oldRecord.OwnerFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (strValue != strOldValue) { columnNames += ",\n[OwnerFK] = " + strValue; }
            strValue = Utils.valNull(oddto.OwnershipInterestPercent?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            strOldValue = Utils.valNull(oldRecord.OwnershipInterestPercent?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (strValue != strOldValue) { columnNames += ",\n[OwnershipInterestPercent] = " + strValue; }
            strValue = Utils.valNull(oddto.UpdatedBy.ToString(), true);
            strOldValue = Utils.valNull(oldRecord.UpdatedBy.ToString(), true);
            if (strValue != strOldValue) { columnNames += ",\n[UpdatedBy] = " + strValue; }
            strValue = Utils.valNull(Utils.ToDateString(oddto.UpdatedOn));
            strOldValue = Utils.valNull(Utils.ToDateString(oldRecord.UpdatedOn));
            if (strValue != strOldValue) { columnNames += ",\n[UpdatedOn] = " + strValue; }
            strValue = Utils.valNull(oddto.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            strOldValue = Utils.valNull(oldRecord.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (strValue != strOldValue) { columnNames += ",\n[IsDeleted] = " + strValue; }

            if (columnNames == "")
            {
                return null;
            }
            else
            {
                // If only OwnerFK changed, columnNames is ",\n[OwnerFK] = " plus the formatted
                // value, and Substring(2) leaves just that one assignment.
                var dataTable = await Utils.K("PropertyOwnershipChangeTo", columnNames.Substring(2), sqlParameters.Substring(2).Replace("= '',", "= NULL,"));
                var dto = DTO.PropertyOwnershipChangeTo(dataTable);
                return dto;
            }
        }

        public static async System.Threading.Tasks.Task<int> D(PropertyOwnershipChangeTo oddto)
        {
            await BusinessLogic.ValidateBeforePost(oddto, Utils.CrudAction.Delete);

            string sqlParameters = "";

            var oldRecord = await CRUD.PropertyOwnershipChangeTo_Put(oddto);
            string strValue = oddto.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strValue)) strValue = "null";
            sqlParameters += ",\n@EntryID = " + strValue;

            var rows = await Utils.M("PropertyOwnershipChangeTo", sqlParameters.Substring(2).Replace("= '',", "= NULL,"));
            return rows;
        }
    }
}
