/*
 * Deletes InvoiceItemsWithNoBidding rows and creates or edits InvoicePayment rows by building SQL
 * text from entity fields, and offers read overloads that pass query text through Utils.V into DTO
 * mappers. Each write first awaits BusinessLogic.ValidateBeforePost with the matching CrudAction,
 * so validation failures stop the call before any SQL is built. Delete then runs CheckAccess,
 * which reloads the stored record, compares SysRowVersion and, when the updater is not the
 * creator, applies a tag lookup and a user-group rule. Create and Edit collect comma- or
 * AND-prefixed fragments per field and trim the leading separator before sending them on.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Web;
using System.Web.UI;
using System.Web.Mvc;
using System.Net.Http;

namespace ErpWeb.Services.Models
{
   public partial class CRUD
    {
        /// <summary>
        /// Removes one InvoiceItemsWithNoBidding row identified by EntryID, after validation and
        /// the access check have both passed; an exception from either leaves the row in place.
        /// </summary>
        public static async Task<int> Delete(InvoiceItemsWithNoBidding invoiceItemsWithNoBidding)
        {
            await BusinessLogic.ValidateBeforePost(invoiceItemsWithNoBidding, Utils.CrudAction.Delete);

            string sqlWhere = "";
            string val = "";
            // Called for its side effect of throwing on a missing record, a stale row version or a
            // denied cross-group change; the returned record itself is not used further here.
            InvoiceItemsWithNoBidding DataRecord = await CheckAccess(invoiceItemsWithNoBidding);

            val = invoiceItemsWithNoBidding.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(val))
                val = "0";
            // For EntryID 42 this gives " AND EntryID = 42", and Substring(5) below strips the
            // leading " AND " to leave "EntryID = 42".
            sqlWhere = sqlWhere + " AND EntryID = " + val;
            return await Utils.M("InvoiceItemsWithNoBidding", sqlWhere.Substring(5).Replace("''", "NULL"));
        }

        /// <summary>
        /// Loads the stored record for the entry's EntryID and requires exactly one match,
        /// otherwise it throws "Data Record Not found".
        /// </summary>
        private static async Task<InvoiceItemsWithNoBidding> CheckAccess(InvoiceItemsWithNoBidding invoiceItemsWithNoBidding)
        {
            List<InvoiceItemsWithNoBidding> DataRecords = await CRUD.InvoiceItemsWithNoBidding(invoiceItemsWithNoBidding.EntryID);
            InvoiceItemsWithNoBidding DataRecord = null;
            if (DataRecords == null || DataRecords.Count != 1)
                throw new Exception("Data Record Not found");
            else DataRecord = DataRecords[0];

            // A row version that differs from the one the caller holds means the row changed since
            // it was read, so the operation is refused.
            if (DataRecord.SysRowVersion != invoiceItemsWithNoBidding.SysRowVersion)
                throw new Exception("Concurrency check fail:\n\nAnother User has changed the data");

            // Only runs when both the updater and the creator are set and differ; a user changing
            // their own record, or a record with either id missing, goes straight to the final
            // return.
            if (invoiceItemsWithNoBidding.UpdatedBy.HasValue && DataRecord.CreatedBy.HasValue && DataRecord.CreatedBy.Value != invoiceItemsWithNoBidding.UpdatedBy.Value)
            {
                // Any TAGS row whose tag equals the updater's id returns the record at once and
                // skips the group rule below.
                var config = await DTO.Config("SELECT * FROM TAGS WHERE tag='" + invoiceItemsWithNoBidding.UpdatedBy.Value.ToString() + "'");
                if (config != null && config.Count > 0)
                {
                    return DataRecord;
                }
                // Fetches the creator's user row, excluding faulty, inactive and deleted users,
                // left-joined to the current session's default group using the session values,
                // which default to "0".
                var users = await DTO.UserData("SELECT   table2.DefaultGroupFK, Users.* FROM  Users    LEFT JOIN " +
                        "(Select UserFk, DefaultGroupFK from Sessions where sessions.EntryID= " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " and SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + " ) " +
                        "as table2 ON Users.EntryID = table2.UserFK " +
                    "WHERE Users.EntryID= " + DataRecord.CreatedBy.Value.ToString() + " " +
                    "AND(isFaulty IS NULL OR isfaulty = 0) " +
                    "AND(IsActive IS NULL OR IsActive = " + 1.ToString() + ") " +
                    "AND ISNULL(IsDeleted, 0) <> " + 1.ToString());
                // If the creator is not found or not active, no group rule is applied and the
                // record is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // Returns the updater's UserName only when the updater's GroupFK equals the
                    // creator's GroupFK.
                    var Result = await Utils.GetDTAsync("Select UserName FROM Users Where EntryID= " + invoiceItemsWithNoBidding.UpdatedBy.Value.ToString() + " AND GroupFK = (Select GroupFK FROM Users Where EntryID= " + DataRecord.CreatedBy.Value.ToString() + ")", false, "", "");
                    // Access is denied when the updater is outside the creator's group, or when
                    // the matched user name is exactly "Admin".
                    if (Result == null || Result.Rows.Count == 0 || Result.Rows[0][0].ToString() == "Admin")
                    {
                        throw new Exception("Access Denied, this user is not allowed to alter\nan original record it does not belong to his/her own user group.");
                    }
                    Result = null;
                }
                config = null;
                users = null;
            }
            return DataRecord;
        }

        #region "SQL"

         
        public static async Task<List<InvoiceItemsWithNoBidding>> InvoiceItemsWithNoBidding()
        {
            // Lists records with an empty filter and the default page number and page size.
            return DTO.InvoiceItemsWithNoBidding(await Utils.V(ErpWeb.Services.Models.InvoiceItemsWithNoBidding.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
           
        }
        public static async Task<List<InvoiceItemsWithNoBidding>> InvoiceItemsWithNoBidding(int StudentAcademicRecordFK)
        {
            return DTO.InvoiceItemsWithNoBidding(await Utils.V("SELECT* FROM " + StudentAcademicRecordFK.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
        public static async Task<List<InvoiceItemsWithNoBidding>> InvoiceItemsWithNoBidding(string EntryID)
        {
            if (EntryID.ToLower() != "0" && !int.TryParse(EntryID, out int id))
            {
                throw new Exception("Please Select Entry");
            }
            return DTO.InvoiceItemsWithNoBidding(await Utils.V("SELECT* FROM " + EntryID));
        }
        /// <summary>
        /// The caller's filter and paging values are passed straight to ALL, which builds the query
        /// text.
        /// </summary>
        public static async Task<List<InvoiceItemsWithNoBidding>> InvoiceItemsWithNoBidding(string sqlWhere, int index, int maximumRows)
        {
            return DTO.InvoiceItemsWithNoBidding(await Utils.V(ErpWeb.Services.Models.InvoiceItemsWithNoBidding.ALL(sqlWhere, index, maximumRows)));



        }

        public static async Task<List<InvoiceItemsWithNoBidding>> InvoiceItemsWithNoBidding(string sqlWhere, string fkField, int fkValue, int index, int maximumRows)
        {
            // fkField is joined into the SQL as a column name, so anything IsColumnName rejects
            // raises ArgumentException before a query is sent.
            if (!IsColumnName(fkField)) throw new ArgumentException("Invalid column name.", nameof(fkField));
            return DTO.InvoiceItemsWithNoBidding(await Utils.V(ErpWeb.Services.Models.InvoiceItemsWithNoBidding.ALL(sqlWhere, index, maximumRows) + " AND " + fkField + " = " + fkValue.ToString(System.Globalization.CultureInfo.InvariantCulture)));



        }

        /// <summary>
        /// Order is appended directly after the paged query text, with no separator added, once
        /// IsFilterCondition accepts it.
        /// </summary>
        public static async Task<List<InvoiceItemsWithNoBidding>> InvoiceItemsWithNoBidding(string sqlWhere, int index, int maximumRows, string Order)
        {
            if (!IsFilterCondition(Order)) throw new Exception("Invalid filter");
            return DTO.InvoiceItemsWithNoBidding(await Utils.V(ErpWeb.Services.Models.InvoiceItemsWithNoBidding.ALL(sqlWhere, index, maximumRows) + Order ));


        }
        #endregion

        /// <summary>
        /// Builds the column list, value list, SET list and WHERE list in parallel, one block per
        /// field, so each field keeps the same position in columns and values.
        /// </summary>
        public static async Task<List<InvoicePayment>> Create(InvoicePayment invoicePayment)
        {
            
            await BusinessLogic.ValidateBeforePost(invoicePayment, Utils.CrudAction.Create);

            string sqlColumns = "";
            string sqlWhere = "";
            string val = "";
            string sqlValues = "";
            string sqlSets = "";
         
            val = Utils.valNull(invoicePayment.InvoiceFK.ToString(System.Globalization.CultureInfo.InvariantCulture),true);
            // Only InvoiceFK and PaymentRef are added to sqlWhere, so the where clause passed on
            // matches payments by that pair alone.
            sqlWhere = sqlWhere + " AND InvoiceFK = " + val;
            sqlValues = sqlValues + ", " + val;
            sqlColumns += ", InvoiceFK";
            sqlSets = sqlSets + ", InvoiceFK = " + val;

            val = Utils.valNull(invoicePayment.PaymentRef);
            sqlWhere = sqlWhere + " AND PaymentRef = " + val;
            sqlValues = sqlValues + ", " + val;
            sqlColumns += ", PaymentRef";
            sqlSets = sqlSets + ", PaymentRef = " + val;

            val = Utils.valNull(invoicePayment.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sqlValues = sqlValues + ", " + val;
            sqlColumns += ", Amount";
            sqlSets = sqlSets + ", Amount = " + val;

            val = Utils.valNull(invoicePayment.PostingChartFK.ToString(), true);
            sqlValues = sqlValues + ", " + val;
            sqlColumns += ", PostingChartFK";
            sqlSets = sqlSets + ", PostingChartFK = " + val;

            val = Utils.valNull(invoicePayment.Notes);
            sqlValues = sqlValues + ", " + val;
            sqlColumns += ", Notes";
            sqlSets = sqlSets + ", Notes = " + val;

            val = Utils.valNull(invoicePayment.CreatedBy.ToString(), true);
            sqlValues = sqlValues + ", " + val;
            sqlColumns += ", CreatedBy";
            sqlSets = sqlSets + ", CreatedBy = " + val;

            val = Utils.valNull(Utils.ToDateString(invoicePayment.CreatedOn));
            sqlValues = sqlValues + ", " + val;
            sqlColumns += ", CreatedOn";
            sqlSets = sqlSets + ", CreatedOn = " + val;

            // New payments always start with Deleted and DeletedBy as SQL null and isDeleted as 0,
            // whatever the entity holds.
            val = "null";
            sqlValues = sqlValues + ", " + val;
            sqlColumns += ", Deleted";
            sqlSets = sqlSets + ", Deleted = " + val;

            val = "null";
            sqlValues = sqlValues + ", " + val;
            sqlColumns += ", DeletedBy";
            sqlSets = sqlSets + ", DeletedBy = " + val;

            val = "0";
            sqlValues = sqlValues + ", " + val;
            sqlColumns += ", isDeleted";
            sqlSets = sqlSets + ", isDeleted = " + val;

            // Substring(2) trims the leading ", " from each list and Substring(5) trims the
            // leading " AND "; with the two where fields this leaves "InvoiceFK = x AND PaymentRef
            // = y", and any "''" becomes NULL.
            var Read = await Utils.I("InvoicePayment", sqlColumns.Substring(2), sqlValues.Substring(2), sqlSets.Substring(2), sqlWhere.Substring(5).Replace("''", "NULL"));
            return DTO.InvoicePayment(Read);
                
        }
        public static async Task<List<InvoicePayment>> Edit(InvoicePayment invoicePayment)
        {
            // An EntryID of 0 is rejected before validation runs, because the UPDATE below targets
            // the row by EntryID.
            if (invoicePayment.EntryID == 0)
                throw new Exception("Empty Entry ID is passed");
            await BusinessLogic.ValidateBeforePost(invoicePayment, Utils.CrudAction.Edit);

            string sql = "";
            string sqlColumns = "";
            string val = "";
            string sqlSets = "";
            InvoicePayment DataRecord = await InvoicePaymentForUpdate(invoicePayment);

            val = Utils.valNull(invoicePayment.InvoiceFK.ToString(System.Globalization.CultureInfo.InvariantCulture),true);
            sqlColumns += ", InvoiceFK";
            sqlSets = sqlSets + ", InvoiceFK = " + val;

            val = Utils.valNull(invoicePayment.PaymentRef);
            sqlColumns += ", PaymentRef";
            sqlSets = sqlSets + ", PaymentRef = " + val;

            val = Utils.valNull(invoicePayment.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sqlColumns += ", Amount";
            sqlSets = sqlSets + ", Amount = " + val;

            val = Utils.valNull(invoicePayment.PostingChartFK.ToString(), true);
            sqlColumns += ", PostingChartFK";
            sqlSets = sqlSets + ", PostingChartFK = " + val;

            val = Utils.valNull(invoicePayment.Notes);
            sqlColumns += ", Notes";
            sqlSets = sqlSets + ", Notes = " + val;

            val = Utils.valNull(invoicePayment.CreatedBy.ToString(), true);
            sqlColumns += ", CreatedBy";
            sqlSets = sqlSets + ", CreatedBy = " + val;

            val = Utils.valNull(Utils.ToDateString(invoicePayment.CreatedOn));
            sqlColumns += ", CreatedOn";
            sqlSets = sqlSets + ", CreatedOn = " + val;

            // Editing always writes isDeleted as 0, while Deleted and DeletedBy are not part of
            // the SET list and keep their stored values.
            val = "0";
            sqlColumns += ", isDeleted";
            sqlSets = sqlSets + ", isDeleted = " + val;

            // The batch updates the row and then selects it back by the same EntryID, so the
            // returned list carries the values as stored after the update.
            sql = "UPDATE [InvoicePayment] SET " + sqlSets.Substring(2) + " WHERE EntryID = " + invoicePayment.EntryID + "; " +
               "Select * from [InvoicePayment] Where InvoicePayment.EntryID = " + invoicePayment.EntryID + ";";
			var Read = await Utils.V(sql);

			return DTO.InvoicePayment(Read);
            
        }
       
    }
}
