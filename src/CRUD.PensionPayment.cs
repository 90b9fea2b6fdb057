/*
 * Creates, updates, deletes and reads pension payment rows by building SQL fragments from a
 * PensionPayment object and passing them to Utils.I, Utils.K, Utils.M or Utils.V.
 * DTO.PensionPayment turns each returned reader into a list. Update and Delete first call
 * GetCurrentPensionPayment, which reloads the row through PensionPayment(int), rejects a changed
 * SysRowVersion and enforces the cross-user edit rule. Create assembles several parallel strings
 * in one pass over the columns, while Update sends only the columns whose valNull form differs
 * from the stored row. Every write starts with BusinessLogic.ValidateBeforePost for the matching
 * CrudAction.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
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
        /// Builds parallel strings per column: the column list, the value list, "col=val" pairs,
        /// and a match condition dql. Only the key columns PensionerFK, pYear and pMonth join dql.
        /// Each piece starts with its separator, so the leading one is cut off once at the end.
        /// </summary>
        public static async Task<List<PensionPayment>> CreatePensionPayment(PensionPayment PensionPayment)
        {
            await BusinessLogic.ValidateBeforePost(PensionPayment, Utils.CrudAction.Create);
            // INSERT INTO mytable (column1, column2, column3, ...)
            // VALUES (value1, value2, value3, ...);
            string columns = "", dql = "", val = "", sqlInitiateValues = "", commonParameter = "";

            val = Utils.valNull(PensionPayment.PensionerFK.ToString(CultureInfo.InvariantCulture), true); columns += ", PensionerFK"; dql += " AND PensionerFK=" + val; sqlInitiateValues += ", " + val; commonParameter += ", PensionerFK=" + val;
            val = Utils.valNull(PensionPayment.pYear.ToString(CultureInfo.InvariantCulture), true); columns += ", pYear"; dql += " AND pYear=" + val; sqlInitiateValues += ", " + val; commonParameter += ", pYear=" + val;
            val = Utils.valNull(PensionPayment.pMonth.ToString(CultureInfo.InvariantCulture), true); columns += ", pMonth"; dql += " AND pMonth=" + val; sqlInitiateValues += ", " + val; commonParameter += ", pMonth=" + val;
            val = Utils.valNull(Utils.ToDateString(PensionPayment.DueDate)); columns += ", DueDate"; sqlInitiateValues += ", " + val; commonParameter += ", DueDate=" + val;
            val = Utils.valNull(Utils.ToDateString(PensionPayment.PaidDate)); columns += ", PaidDate"; sqlInitiateValues += ", " + val; commonParameter += ", PaidDate=" + val;
            val = Utils.valNull(PensionPayment.PaymentRef); columns += ", PaymentRef"; sqlInitiateValues += ", " + val; commonParameter += ", PaymentRef=" + val;
            val = Utils.valNull(PensionPayment.CreatedBy.ToString(), true); columns += ", CreatedBy"; sqlInitiateValues += ", " + val; commonParameter += ", CreatedBy=" + val;
            val = Utils.valNull(Utils.ToDateString(PensionPayment.CreatedOn)); columns += ", CreatedOn"; sqlInitiateValues += ", " + val; commonParameter += ", CreatedOn=" + val;
            // UpdatedBy and UpdatedOn are always inserted as NULL and IsDeleted as 0, whatever the
            // incoming object holds.
            val = "NULL"; columns += ", UpdatedBy"; sqlInitiateValues += ", " + val; commonParameter += ", UpdatedBy=" + val;
            val = "NULL"; columns += ", UpdatedOn"; sqlInitiateValues += ", " + val; commonParameter += ", UpdatedOn=" + val;
            val = "0"; columns += ", IsDeleted"; sqlInitiateValues += ", " + val; commonParameter += ", IsDeleted=" + val;

            // Substring(2) drops the leading ", " and Substring(5) the leading " AND ". So dql "
            // AND PensionerFK=4 AND pYear=<y> AND pMonth=3" becomes "PensionerFK=4 AND pYear=<y>
            // AND pMonth=3", and any quoted 'NULL' is then turned into a bare NULL.
            SqlDataReader dr = await Utils.I("PensionPayment", columns.Substring(2), sqlInitiateValues.Substring(2), commonParameter.Substring(2), dql.Substring(5).Replace("'NULL'", "NULL"));
            return DTO.PensionPayment(dr);
        }

        /// <summary>
        /// Compares the incoming payment with the stored row and sends only the changed columns.
        /// CreatedBy and CreatedOn are never part of the SET list. Returns null when nothing
        /// differs.
        /// </summary>
        public static async Task<List<PensionPayment>> UpdatePensionPayment(PensionPayment PensionPayment)
        {
            await BusinessLogic.ValidateBeforePost(PensionPayment, Utils.CrudAction.Edit);
            // UPDATE #MyTable 
            // SET @ColumnAndValue
            // WHERE @AnyFilter

            string columnAndValue = "", anyFilter = "", val = "", val2 = "";
            // Throws before any SQL is built if the row is missing, its SysRowVersion differs, or
            // the editor lacks rights over the creator's records.
            PensionPayment currentPensionPayment = await GetCurrentPensionPayment(PensionPayment);

            // The filter is written with its keyword. Substring(5) below removes exactly "WHERE",
            // leaving " EntryID=<id>".
            val = Utils.valNull(PensionPayment.EntryID.ToString(CultureInfo.InvariantCulture), true); anyFilter += "WHERE " + "EntryID" + "=" + "" + val;
            val = Utils.valNull(PensionPayment.PensionerFK.ToString(CultureInfo.InvariantCulture), true); val2 = Utils.valNull(currentPensionPayment.PensionerFK.ToString(CultureInfo.InvariantCulture), true); if (val != val2) { columnAndValue += ", " + "PensionerFK" + "=" + val; }
            val = Utils.valNull(PensionPayment.pYear.ToString(CultureInfo.InvariantCulture), true); val2 = Utils.valNull(currentPensionPayment.pYear.ToString(CultureInfo.InvariantCulture), true); if (val != val2) columnAndValue += ", " + "pYear" + "=" + val;
            val = Utils.valNull(PensionPayment.pMonth.ToString(CultureInfo.InvariantCulture), true); val2 = Utils.valNull(currentPensionPayment.pMonth.ToString(CultureInfo.InvariantCulture), true); if (val != val2) columnAndValue += ", " + "pMonth" + "=" + val;
            val = Utils.valNull(Utils.ToDateString(PensionPayment.DueDate)); val2 = Utils.valNull(Utils.ToDateString(currentPensionPayment.DueDate)); if (val != val2) columnAndValue += ", " + "DueDate" + "=" + val;
            val = Utils.valNull(Utils.ToDateString(PensionPayment.PaidDate)); val2 = Utils.valNull(Utils.ToDateString(currentPensionPayment.PaidDate)); if (val != val2) columnAndValue += ", " + "PaidDate" + "=" + val;
            val = Utils.valNull(PensionPayment.PaymentRef); val2 = Utils.valNull(currentPensionPayment.PaymentRef); if (val != val2) columnAndValue += ", " + "PaymentRef" + "=" + val;
            val = Utils.valNull(PensionPayment.UpdatedBy.ToString(), true); val2 = Utils.valNull(currentPensionPayment.UpdatedBy.ToString(), true); if (val != val2) columnAndValue += ", " + "UpdatedBy" + "=" + val;
            val = Utils.valNull(Utils.ToDateString(PensionPayment.UpdatedOn)); val2 = Utils.valNull(Utils.ToDateString(currentPensionPayment.UpdatedOn)); if (val != val2) columnAndValue += ", " + "UpdatedOn" + "=" + val;
            val = Utils.valNull(PensionPayment.IsDeleted.ToString(CultureInfo.InvariantCulture), true); val2 = Utils.valNull(currentPensionPayment.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (val != val2) columnAndValue += ", " + "IsDeleted" + "=" + val;

            // An empty SET list means no column changed. Returning here also keeps Substring(2)
            // from running on an empty string.
            if (columnAndValue == "") return null;

            // If only PaymentRef changed, ", PaymentRef=<val>" becomes "PaymentRef=<val>".
            SqlDataReader dr = await Utils.K("PensionPayment", columnAndValue.Substring(2), anyFilter.Substring(5).Replace("'NULL'", "NULL"));
            return DTO.PensionPayment(dr);
        }

        /// <summary>
        /// Validation and GetCurrentPensionPayment run before the delete, so a stale or
        /// unauthorised request throws. The int returned is what Utils.M yields.
        /// </summary>
        public static async Task<int> Delete(PensionPayment PensionPayment)
        {
            await BusinessLogic.ValidateBeforePost(PensionPayment, Utils.CrudAction.Delete); string anyFilter = "", val = "";
            PensionPayment oldPensionPayment = await GetCurrentPensionPayment(PensionPayment);
            val = PensionPayment.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(val)) { val = "NULL"; }
            anyFilter += "WHERE " + "EntryID" + "=" + val;
            // "WHERE EntryID=9" becomes " EntryID=9" after Substring(5).
            int i = await Utils.M("PensionPayment", anyFilter.Substring(5).Replace("'NULL'", "NULL"));
            return i;
        }

        /// <summary>
        /// Guard shared by update and delete. Exactly one stored row must exist and its
        /// SysRowVersion must match the caller's copy; otherwise an exception stops the write.
        /// </summary>
        private static async Task<PensionPayment> GetCurrentPensionPayment(PensionPayment PensionPayment)
        {
            List<PensionPayment> result = await CRUD.PensionPayment(PensionPayment.EntryID);

            if (result == null || result.Count != 1) { throw new Exception("Error occured: Query [ 'Crud_PensionPayment_By_PKs ( )' ]"); }
            PensionPayment Entity = result[0];

            if (Entity.SysRowVersion != PensionPayment.SysRowVersion) { throw new Exception("The record has been changed by another user."); }

            // Runs only when editor and creator are both known and differ. A same-user edit
            // returns the stored row directly.
            if (PensionPayment.UpdatedBy.HasValue && Entity.CreatedBy.HasValue && Entity.CreatedBy.Value != PensionPayment.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(" WHERE UserFK = " + PensionPayment.UpdatedBy.Value.ToString() + " AND IsDeleted = 0");
                // Any non-deleted Config row for the editor exempts them from the hierarchy check.
                if (config != null && config.Count > 0) return Entity;

                List<UserData> users = await DTO.UserData("@RequestUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "', @UserFK = " + Entity.CreatedBy.Value.ToString() + ", @PageNumber = " + 1.ToString() + ", @PageSize = " + 1.ToString());
                // If the creator is not found, or is inactive or deleted, no hierarchy check runs
                // and the row is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // dbo.CanEditRecordsOf is called with the editor first, then the creator. A
                    // "0" result or no row throws; any other value allows the edit.
                    DataTable dt = await Utils.GetDTAsync("SELECT dbo.CanEditRecordsOf(" + PensionPayment.UpdatedBy.Value.ToString() + ", " + Entity.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change this record.");
                    }
                }
            }

            return Entity;
        }

        public static async Task<List<PensionPayment>> AllPensionPaymentFilter(string filter)
        {
            // The filter goes to PensionPayment.ALL with Utils.PageNumberDefault and
            // Utils.PageSizeDefault, so callers cannot choose the page.
            SqlDataReader PensionPayment = await Utils.V(ErpWeb.Services.Models.PensionPayment.ALL(filter, Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PensionPayment(PensionPayment);
        }

        public static async Task<List<PensionPayment>> AllPensionPayment0(int ByID)
        {
            // Returns at most 1000 rows for one pensioner, selected by PensionerFK. UpdatedBy and
            // UpdatedOn are not in the column list.
            SqlDataReader PensionPayment = await Utils.V("SELECT TOP(1000) [EntryID],[PensionerFK],[pYear],[pMonth],[DueDate],[PaidDate],[PaymentRef],[CreatedBy],[CreatedOn],[SysRowVersion],[SysStatus],[IsDeleted] FROM [dbo].[PensionPayment] where PensionerFK=" + ByID.ToString(CultureInfo.InvariantCulture));
            return DTO.PensionPayment(PensionPayment);
        }

        public static async Task<List<PensionPayment>> PensionPayment(int EntryID)
        {
            // EntryID goes in as the @EntryID SqlParameter against tbPensionPayment. This is the
            // lookup GetCurrentPensionPayment relies on.
            return DTO.PensionPayment(await Utils.V("SELECT * FROM [dbo].[tbPensionPayment] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
