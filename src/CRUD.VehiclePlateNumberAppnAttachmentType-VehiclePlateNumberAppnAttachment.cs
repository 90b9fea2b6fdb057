/*
 * Inserts VehiclePlateNumberAppnAttachmentType rows, checks whether a
 * VehiclePlateNumberAppnAttachment may be updated, and reads attachments in several ways. The
 * insert and the reads build SQL text, pass it to Utils.I or Utils.V and map the returned
 * SqlDataReader with the matching DTO method. The update check reloads the stored record through
 * VehiclePlateNumberAppnAttachment(int), which forwards to the EntryID procedure call. It compares
 * row versions before any permission query runs.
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
        /// After validation, builds four texts in step: insert columns, insert values, update
        /// assignments and a key condition on the type name.
        /// </summary>
        public async static Task<List<VehiclePlateNumberAppnAttachmentType>> VehiclePlateNumberAppnAttachmentTypeNew(VehiclePlateNumberAppnAttachmentType data)
        {
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Create);
            string SQLInsertFields = "";
            string SQLInsertValues = "";
            string SQLUpdateValues = "";
            string valColumn = "";
            string SQL = "";
            valColumn = Utils.valNull(data.VehiclePlateNumberAppnAttachmentTypeName);
            // The type name is the only part of the key condition, and Substring(5) later cuts the
            // leading " AND ".
            SQL += " AND VehiclePlateNumberAppnAttachmentTypeName = " + valColumn;
            SQLInsertFields += ", VehiclePlateNumberAppnAttachmentTypeName";
            SQLUpdateValues += ", VehiclePlateNumberAppnAttachmentTypeName = " + valColumn;
            SQLInsertValues += ", " + valColumn;
            valColumn = Utils.valNull(data.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            SQLUpdateValues += ", IsRequired = " + valColumn;
            SQLInsertFields += ", IsRequired";
            SQLInsertValues += ", " + valColumn;
            valColumn = Utils.valNull(data.CreatedBy.ToString(), true);
            SQLUpdateValues += ", CreatedBy = " + valColumn;
            SQLInsertFields += ", CreatedBy";
            SQLInsertValues += ", "+ valColumn;
            valColumn = Utils.valNull(Utils.ToDateString(data.CreatedOn));
            SQLUpdateValues += ", CreatedOn = " + valColumn;
            SQLInsertFields += ", CreatedOn";
            SQLInsertValues += ", "+ valColumn;
            // The last three columns get the fixed values 0, 0 and 1 instead of fields of data.
            valColumn = "0";
            SQLUpdateValues += ", UserPersonFirstLastName = " + valColumn;
            SQLInsertFields += ", UserPersonFirstLastName";
            SQLInsertValues += ", "+ valColumn;
            valColumn = "0";
            SQLUpdateValues += ", OwnerPersonFirstLastName = " + valColumn;
            SQLInsertFields += ", OwnerPersonFirstLastName";
            SQLInsertValues += ", "+ valColumn;
            valColumn = "1";
            SQLUpdateValues += ", IsActive = " + valColumn;
            SQLInsertFields += ", IsActive";
            SQLInsertValues += ", "+ valColumn;
            // Example: the field list ", VehiclePlateNumberAppnAttachmentTypeName, IsRequired,
            // ..." becomes "VehiclePlateNumberAppnAttachmentTypeName, IsRequired, ..." after
            // Substring(2). The same cut removes the leading ", " from the values and assignments,
            // and any "SELECT ," in the condition becomes "SELECT".
            SqlDataReader sqlDataReader = await Utils.I("VehiclePlateNumberAppnAttachmentTypeTable", SQLInsertFields.Substring(2), SQLInsertValues.Substring(2), SQLUpdateValues.Substring(2), SQL.Substring(5).Replace("SELECT ,", "SELECT"));
            return DTO.VehiclePlateNumberAppnAttachmentType(sqlDataReader);
        }

        /// <summary>
        /// Returns the stored record or throws in three cases: no single matching row, a
        /// SysRowVersion different from the caller's, or an editor other than the creator who fails
        /// the hierarchy check.
        /// </summary>
        public async static Task<VehiclePlateNumberAppnAttachment> VehiclePlateNumberAppnAttachmentCheckBeforeUpdate(VehiclePlateNumberAppnAttachment data)
        {
            List<VehiclePlateNumberAppnAttachment> existing = await VehiclePlateNumberAppnAttachment(data.EntryID);
            if (existing == null || existing.Count != 1)
            {
                throw new Exception("Validation. Record not found");
            }

            VehiclePlateNumberAppnAttachment current = existing[0];
            if (current.SysRowVersion != data.SysRowVersion)
            {
                throw new Exception("Validation. Record has been modified by another user");
            }

            if (data.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != data.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(" AND (UserEntryID = " + data.UpdatedBy.Value.ToString() + ")");
                // Any Config row for the editor returns at once, bypassing the user and hierarchy
                // checks.
                if (config != null && config.Count > 0)
                {
                    return current;
                }

                // The lookup text is key=value pairs joined by &, with the text "null" used when a
                // session value is absent and Limit and Offset both 1.
                List<UserData> userData = await DTO.UserData("UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "null") + "&EntryID=" + current.CreatedBy.Value.ToString() + "&Limit=" + 1.ToString() + "&Offset=" + 1.ToString());
                // A creator who is unknown, inactive or deleted skips the hierarchy query, so the
                // update is allowed.
                if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                {
                    DataTable table = await Utils.GetDTAsync("SELECT dbo.fnCheckUserHierarchy(" + data.UpdatedBy.Value.ToString() + ", " + current.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A result of "1" from dbo.fnCheckUserHierarchy, or no row at all, rejects the
                    // edit. Any other first-cell value lets it through.
                    if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == "1")
                    {
                        throw new Exception("Validation. You are not allowed to modify this record");
                    }
                }
            }

            return current;
        }

        public async static Task<List<VehiclePlateNumberAppnAttachment>> VehiclePlateNumberAppnAttachment(int EntryID)
        {
            return await VehiclePlateNumberAppnAttachmentByEntryID(EntryID);
        }

        public async static Task<List<VehiclePlateNumberAppnAttachment>> VehiclePlateNumberAppnAttachmentByEntryID(int EntryID)
        {
            SqlDataReader sqlDataReader = await Utils.V("EXEC dbo.VehiclePlateNumberAppnAttachmentByEntryID @EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.VehiclePlateNumberAppnAttachment(sqlDataReader);
        }

        public async static Task<List<VehiclePlateNumberAppnAttachment>> VehiclePlateNumberAppnAttachmentFind(string RecordID, string GroupName)
        {
            // RecordID may be "null" in any case or an int, and it is inserted unquoted, so "NULL"
            // passes and reaches the EXEC text as written.
            if (RecordID.ToLower() != "null")
            {
                if (!int.TryParse(RecordID, out _))
                {
                    throw new Exception("Validation. Parameter RecordID type IntegerType not valid");
                }
            }

            // "null" in any case skips the length test. Other names are limited to 250 characters
            // before SingleQuotesExceptNull formats them.
            if (GroupName.ToLower() != "null")
            {
                if (GroupName.Length > 250)
                {
                    throw new Exception("Validation. Parameter GroupName type MultiLineTextType exceeds its limit");
                }
            }

            SqlDataReader sqlDataReader = await Utils.V("EXEC dbo.VehiclePlateNumberAppnAttachmentFind @RecordID = " + RecordID + ", @GroupName = " + Utils.SingleQuotesExceptNull(GroupName));
            return DTO.VehiclePlateNumberAppnAttachment(sqlDataReader);
        }

        public async static Task<List<VehiclePlateNumberAppnAttachment>> VehiclePlateNumberAppnAttachmentFindWithPagination(string Condition, int Limit, int Offset)
        {
            SqlDataReader sqlDataReader = await Utils.V(ErpWeb.Services.Models.VehiclePlateNumberAppnAttachment.ALL(Condition, Limit, Offset));
            return DTO.VehiclePlateNumberAppnAttachment(sqlDataReader);
        }

        public async static Task<List<VehiclePlateNumberAppnAttachment>> VehiclePlateNumberAppnAttachmentFindByColumn(string Condition, string ColumnName, int ColumnValue, int Limit, int Offset)
        {
            // ColumnName is appended raw, so IsColumnName must accept it. For example, column
            // EntryID with value 7 adds " AND EntryID = 7" after the ALL text.
            if (!IsColumnName(ColumnName)) throw new ArgumentException("Invalid column name.", nameof(ColumnName));
            SqlDataReader sqlDataReader = await Utils.V(ErpWeb.Services.Models.VehiclePlateNumberAppnAttachment.ALL(Condition, Limit, Offset) + " AND " + ColumnName + " = " + ColumnValue.ToString(CultureInfo.InvariantCulture));
            return DTO.VehiclePlateNumberAppnAttachment(sqlDataReader);
        }

        public async static Task<List<VehiclePlateNumberAppnAttachment>> VehiclePlateNumberAppnAttachmentFindWithLimit(string Condition, int Limit, int Offset, string Filter)
        {
            // Filter is appended after the ALL text as given, once IsFilterCondition accepts it.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            SqlDataReader sqlDataReader = await Utils.V(ErpWeb.Services.Models.VehiclePlateNumberAppnAttachment.ALL(Condition, Limit, Offset) + Filter);
            return DTO.VehiclePlateNumberAppnAttachment(sqlDataReader);
        }
    }
}
