/*
 * Reads ContainerTypeAttachment rows from the v_ContainerTypeAttachment view or the model's ALL
 * query. It also checks a client copy against the stored row before a change, and inserts or
 * updates ContainerTypeAttachmentType rows. ContainerTypeAttachmentVerify is the gate that Edit
 * and Delete call: it loads the row by EntryID and rejects a SysRowVersion mismatch. When someone
 * other than the creator edits, it also consults Config, UserData and a DataTable query.
 * ContainerTypeAttachmentPut does its own version check inside one T-SQL transaction and turns the
 * raised marker messages into Utils error texts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row only if exactly one row matches EntryID and its SysRowVersion
        /// equals the record's. If UpdatedBy and CreatedBy are both set and differ, a non-empty
        /// Config result for UpdatedBy returns the row at once. Otherwise the DataTable query runs
        /// only when the creator's UserData row is active and not deleted. An empty table or a
        /// first cell of "1" then throws. For UpdatedBy 7 and CreatedBy 3 with no Config rows and
        /// an inactive creator, the row is returned without the DataTable query.
        /// </summary>
        public async static Task<ContainerTypeAttachment> ContainerTypeAttachmentVerify(ContainerTypeAttachment record)
        {
            List<ContainerTypeAttachment> records = await ContainerTypeAttachment(record.EntryID);
            // Zero rows and duplicate rows both throw, so callers get exactly one current record.
            if (records == null || records.Count != 1)
                throw new Exception("");
            ContainerTypeAttachment current = records[0];
            // A copy whose SysRowVersion no longer matches the stored row is refused before any
            // rights check.
            if (current.SysRowVersion != record.SysRowVersion)
                throw new Exception("");
            // Edits by the creator, or where either user id is missing, skip the rights lookup
            // entirely.
            if (record.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != record.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config("" + record.UpdatedBy.Value.ToString() + "");
                if (configs != null && configs.Count > 0)
                    return current;
                // The query text joins the session user id and session id, each defaulting to "0",
                // with the creator id and two 1s.
                List<UserData> users = await DTO.UserData("" + GetSessionValue(Sessions.UserEntryID, "0") + "" + GetSessionValue(Sessions.SessionID, "0") + "" + current.CreatedBy.Value.ToString() + "" + 1 + "" + 1);
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dataTable = await GetDTAsync("" + record.UpdatedBy.Value.ToString() + ", " + current.CreatedBy.Value.ToString() + "", false, "", "");
                    if (dataTable == null || dataTable.Rows.Count == 0 || dataTable.Rows[0][0].ToString() == "1")
                        throw new Exception("");
                }
            }
            return current;
        }

        public async static Task<List<ContainerTypeAttachment>> ContainerTypeAttachmentAll()
        {
            SqlDataReader sqlDataReader = await V(Models.ContainerTypeAttachment.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.ContainerTypeAttachment(sqlDataReader);
        }

        public async static Task<List<ContainerTypeAttachment>> ContainerTypeAttachment(int EntryID)
        {
                // EntryID is an int, so the concatenated condition holds only digits. NOLOCK reads
                // without waiting on locks, so uncommitted data may be returned.
                SqlDataReader sqlDataReader = await V("SELECT * FROM v_ContainerTypeAttachment WITH (NOLOCK) WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
                return DTO.ContainerTypeAttachment(sqlDataReader);
        }

        public async static Task<List<ContainerTypeAttachment>> ContainerTypeAttachment(string columnName, string columnValue)
        {
                // A columnName of "0" skips the pattern check. Any other name must start with a
                // letter or underscore and contain only letters, digits and underscores, and it is
                // wrapped in brackets in the query. A columnValue over 250 characters throws
                // unless it is "0". SingleQuotesExceptNull produces the literal.
                if (columnName.ToLower() != "0" && !Regex.IsMatch(columnName, @"^[A-Za-z_][A-Za-z0-9_]*$"))
                    throw new Exception(InvalidColumnName);
                if (columnValue.ToLower() != "0" && columnValue.Length > 250)
                    throw new Exception("parameterValue" + MaxLengthExceeded);
                SqlDataReader sqlDataReader = await V($"SELECT * FROM v_ContainerTypeAttachment WITH (NOLOCK) WHERE [{columnName}] = {SingleQuotesExceptNull(columnValue)}");
                return DTO.ContainerTypeAttachment(sqlDataReader);
        }

        public async static Task<List<ContainerTypeAttachment>> ContainerTypeAttachment(string searchStr, int pn, int rpp)
        {
                SqlDataReader sqlDataReader = await V(Models.ContainerTypeAttachment.ALL(searchStr, pn, rpp));
                return DTO.ContainerTypeAttachment(sqlDataReader);
        }

        public async static Task<List<ContainerTypeAttachment>> ContainerTypeAttachment(string searchStr, string columnName, int columnValue, int pn, int rpp)
        {
                // This overload also allows dots and square brackets, so a qualified name such as
                // t.[Col] passes. A null name throws before Regex is called.
                if (columnName == null || !Regex.IsMatch(columnName, @"^[A-Za-z0-9_\.\[\]]+$"))
                    throw new Exception(InvalidColumnName);
                SqlDataReader sqlDataReader = await V(Models.ContainerTypeAttachment.ALL(searchStr, pn, rpp) + " AND " + columnName + " = " + columnValue.ToString(CultureInfo.InvariantCulture));
                return DTO.ContainerTypeAttachment(sqlDataReader);
        }

        public async static Task<List<ContainerTypeAttachment>> ContainerTypeAttachment(string searchStr, int pn, int rpp, string orderBy)
        {
                // orderBy is appended verbatim to the ALL text once IsFilterCondition accepts it.
                if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
                SqlDataReader sqlDataReader = await V(Models.ContainerTypeAttachment.ALL(searchStr, pn, rpp) + orderBy);
                return DTO.ContainerTypeAttachment(sqlDataReader);
        }

        /// <summary>
        /// Builds field, value, update and condition lists the same way as the attachment Create,
        /// with a condition on ContainerTypeAttachmentTypeName only. SysRowVersion and SysRowID
        /// always start at 0 and Active at 1, whatever the record holds. In the condition text, any
        /// '' is replaced by NULL before it is passed to I.
        /// </summary>
        public async static Task<List<ContainerTypeAttachmentType>> ContainerTypeAttachmentPost(ContainerTypeAttachmentType record)
        {
            await BusinessLogic.ValidateBeforePost(record, CrudAction.Create);

            string fields = "", conditions = "", strInitial = "", values = "", updates = "";
            strInitial = valNull(record.ContainerTypeAttachmentTypeName);
            conditions = conditions + " AND ContainerTypeAttachmentTypeName = " + strInitial;
            fields = fields + ", ContainerTypeAttachmentTypeName"; values = values + ", " + strInitial; updates = updates + ", ContainerTypeAttachmentTypeName = " + strInitial;
            strInitial = valNull(record.IsRequired.ToString(CultureInfo.InvariantCulture), true); fields = fields + ", IsRequired"; values = values + ", " + strInitial; updates = updates + ", IsRequired = " + strInitial;
            strInitial = valNull(record.CreatedBy.ToString(), true); fields = fields + ", CreatedBy"; values = values + ", " + strInitial; updates = updates + ", CreatedBy = " + strInitial;
            strInitial = valNull(ToDateString(record.CreatedOn)); fields = fields + ", CreatedOn"; values = values + ", " + strInitial; updates = updates + ", CreatedOn = " + strInitial;
            strInitial = "0"; fields = fields + ", SysRowVersion"; values = values + ", " + strInitial; updates = updates + ", SysRowVersion = " + strInitial;
            strInitial = "0"; fields = fields + ", SysRowID"; values = values + ", " + strInitial; updates = updates + ", SysRowID = " + strInitial;
            strInitial = "1"; fields = fields + ", Active"; values = values + ", " + strInitial; updates = updates + ", Active = " + strInitial;
            SqlDataReader sqlDataReader = await I("ContainerTypeAttachmentType", fields.Substring(2), values.Substring(2), updates.Substring(2), conditions.Substring(5).Replace("''", "NULL"));
            return DTO.ContainerTypeAttachmentType(sqlDataReader);
        }

        /// <summary>
        /// Builds a SET list that always includes SysModStamp, name, IsRequired, UpdatedBy,
        /// UpdatedOn, SysRowVersion plus one, and SysRowID assigned to itself, then runs it in one
        /// T-SQL batch. UPDLOCK, HOLDLOCK keep the checked row locked until the UPDATE. A missing
        /// EntryID/version pair raises OTR, and a zero row count raises HHH. Severity 11 makes both
        /// arrive as exceptions through THROW after rollback. For version 4 the row is matched on 4
        /// and saved as 5, so a second client still holding 4 gets OTR.
        /// </summary>
        public async static Task<List<ContainerTypeAttachmentType>> ContainerTypeAttachmentPut(ContainerTypeAttachmentType record)
        {
            await BusinessLogic.ValidateBeforePost(record, CrudAction.Update);

            string SQLUpdate = "";
            string strInitial = ToDateString(record.SysModStamp);
            SQLUpdate = SQLUpdate + ", SysModStamp = " + strInitial;
            strInitial = valNull(record.ContainerTypeAttachmentTypeName);
            SQLUpdate = SQLUpdate + ", " + "ContainerTypeAttachmentTypeName = " + strInitial;
            strInitial = valNull(record.IsRequired.ToString(CultureInfo.InvariantCulture), true); SQLUpdate = SQLUpdate + ", " + "IsRequired = " + strInitial;
            strInitial = valNull(record.UpdatedBy.ToString()); SQLUpdate = SQLUpdate + ", " + "UpdatedBy = " + strInitial;
            strInitial = valNull(ToDateString(record.UpdatedOn)); SQLUpdate = SQLUpdate + ", " + "UpdatedOn = " + strInitial;
            strInitial = (record.SysRowVersion + 1).ToString(CultureInfo.InvariantCulture);
            SQLUpdate = SQLUpdate + ", " + "SysRowVersion = " + strInitial; SQLUpdate = SQLUpdate + ", " + "SysRowID = " + "SysRowID";
            bool recordUpdated = false;
            string rating = $@"
BEGIN TRY

    BEGIN TRANSACTION

        IF NOT EXISTS (SELECT * FROM {DBO}ContainerTypeAttachmentType WITH (UPDLOCK, HOLDLOCK) WHERE EntryID = {record.EntryID} AND SysRowVersion = {record.SysRowVersion})
        BEGIN
            RAISERROR('OTR', 11, 1);
        END
        UPDATE {DBO}ContainerTypeAttachmentType SET
            {SQLUpdate.Substring(2)}
        WHERE
            EntryID = {record.EntryID} AND SysRowVersion = {record.SysRowVersion};
        IF @@ROWCOUNT = 0
        BEGIN
            RAISERROR('HHH', 11, 1);
        END
        SELECT * FROM v_ContainerTypeAttachmentType WHERE EntryID = {record.EntryID};

    COMMIT TRANSACTION

END TRY
BEGIN CATCH

    IF @@TRANCOUNT > 0 ROLLBACK TRANSACTION;
    THROW;

END CATCH

";
            try
            {
                using (SqlDataReader sqlDataReader = await V(rating))
                {
                    // recordUpdated becomes true only after V has returned a reader. The catch
                    // therefore maps OTR and HHH to the Utils messages only for failures raised
                    // before that point; anything else is rethrown.
                    recordUpdated = true;
                    return DTO.ContainerTypeAttachmentType(sqlDataReader);
                }
            }
            catch (Exception e)
            {
                if (recordUpdated == false)
                {
                    // The exception message is the RAISERROR text, which is how the two markers
                    // are told apart.
                    if (e.Message == "OTR") throw new Exception(AttemptToEditObsoleteRecord);
                    else if (e.Message == "HHH") throw new Exception(AttemptToEditHasChanged);
                }
                throw e;
            }
        }

    }
}
