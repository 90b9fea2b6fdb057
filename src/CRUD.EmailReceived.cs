/*
 * Reads EmailReceived rows and creates, updates and deletes EmailReceivedAttachment rows by
 * assembling SQL text. Each read awaits Utils.V and maps the reader through DTO.EmailReceived
 * inside a using block, so the reader is disposed only after the list is built. C validates the
 * record, builds parallel column, value, assignment and condition strings and passes them to I. U
 * fetches the current row through ValidateEmailReceivedAttachment and sends only changed
 * assignments to K, or returns null. D validates, calls the same helper, then passes an EntryID
 * condition to M. Column names come from nameof, so renaming a model property changes the SQL
 * column text.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        ///     Method to return an email received from the database. 
        /// </summary>
        /// <param name="EntryID">Email received ID on Email Received table</param>      
        /// <returns>A list of coincidences, type EmailReceived.</returns>
        public static async Task<List<EmailReceived>> EmailReceived(int EntryID)
        {
            // The columns are listed explicitly; DTO.EmailReceived sees only these nine.
            using (var dr = await Utils.V(@"
                SELECT
                    EntryID, -- int
                    Subject, -- nvarchar
                    Sender, -- nvarchar
                    Body, -- nvarchar
                    ReceivedTime, -- datetime
                    SizeInBytes, -- int
                    Importance, -- int
CreatedOn, -- datetime
                    CreatedBy -- nvarchar
                FROM EmailReceived
                WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture))) { return DTO.EmailReceived(dr); }
        }

        /// <summary>
        ///     Method to return the emails received that match an ID and a creator.
        /// </summary>
        /// <param name="entryID">Email received ID, or null.</param>
        /// <param name="createdBy">Creator of the record, or null.</param>
        /// <returns>A list of coincidences, type EmailReceived.</returns>
        public static async Task<List<EmailReceived>> EmailReceived(string entryID, string createdBy)
        {
            int id;

            // entryID "null" in any case selects EntryID IS NULL; anything else must parse as an
            // int. The original text, not the parsed id, is spliced in.
            if (entryID.ToLower() != "null" && !int.TryParse(entryID, out id))
            {
                throw new Exception("EntryID must be a number or null.");
            }

            // createdBy may be at most 50 characters unless it is "null". For example, entryID "7"
            // and createdBy "null" give "WHERE EntryID = 7 AND CreatedBy IS NULL".
            if (createdBy.ToLower() != "null" && createdBy.Length > 50)
            {
                throw new Exception("CreatedBy cannot be longer than 50 characters.");
            }

            using (var dr = await Utils.V(@"
                SELECT
                    EntryID, -- int
                    Subject, -- nvarchar
                    Sender, -- nvarchar
                    Body, -- nvarchar
                    ReceivedTime, -- datetime
                    SizeInBytes, -- int
                    Importance, -- int
                    CreatedOn, -- datetime
                    CreatedBy -- nvarchar
                FROM EmailReceived
                WHERE EntryID" + (entryID.ToLower() == "null" ? " IS NULL" : " = " + entryID) + " AND CreatedBy" + (createdBy.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(createdBy)))) { return DTO.EmailReceived(dr); }
        }

        /// <summary>
        ///     Method for getting back a page of EmailReceived records from the database.
        /// </summary>      
        /// <returns>A list of coincidences, type EmailReceived.</returns>
        public static async Task<List<EmailReceived>> EmailReceived(string orderBy = Utils.ASC, int startIndex = 1, int maxRows = 15)
        {
            // With no arguments, the page uses Utils.ASC order, starts at index 1 and holds up to
            // 15 rows.
            using (var dr = await Utils.V(Models.EmailReceived.ALL(orderBy, startIndex, maxRows))) { return DTO.EmailReceived(dr); }
        }

        /// <summary>
        ///     Method for getting back a page of EmailReceived records whose given field equals the given value.
        /// </summary>      
        /// <returns>A list of coincidences, type EmailReceived.</returns>
        public static async Task<List<EmailReceived>> EmailReceived(string orderBy, string fieldName, int fieldValue, int startIndex, int maxRows)
        {
            // The field name must pass IsColumnName; the clause becomes " WHERE name = value" with
            // the int in invariant form.
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            using (var dr = await Utils.V(Models.EmailReceived.ALL(orderBy, startIndex, maxRows) + " WHERE " + fieldName + " = " + fieldValue.ToString(CultureInfo.InvariantCulture))) { return DTO.EmailReceived(dr); }
        }

        /// <summary>
        ///     Method for getting back a page of EmailReceived records with the given clause appended to the query.
        /// </summary>      
        /// <returns>A list of coincidences, type EmailReceived.</returns>
        public static async Task<List<EmailReceived>> EmailReceived(string orderBy, int startIndex, int maxRows, string where)
        {
            // The clause is appended directly after the ALL text, so it must carry its own leading
            // keyword or space.
            if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
            using (var dr = await Utils.V(Models.EmailReceived.ALL(orderBy, startIndex, maxRows) + where)) { return DTO.EmailReceived(dr); }
        }

        #region POST

        /// <summary>
        ///     Method to insert a record on the email received attachment table.
        /// </summary>   
        /// <param name="emailReceived">Object of type EmailReceivedAttachment to insert.</param>            
        /// <returns>The inserted records.</returns>
        public static async Task<List<EmailReceivedAttachment>> C(EmailReceivedAttachment emailReceived)
        {

            // Validation runs before any string is built, so a rejected record produces no SQL.
            await BusinessLogic.ValidateBeforePost(emailReceived, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            // Three of the accumulators gain one ", "-prefixed entry per column: strFieldNames for
            // names, strFieldValues for values and strSetValues for "name = value" pairs.
            // strCondition gets " AND name = value" entries only for EmailReceivedFK and Filename.
            var strFieldNames = "";
            var strCondition = "";
            var newValue = "";
            var strFieldValues = "";
            var strSetValues = "";

            newValue = emailReceived.EmailReceivedFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            strCondition = strCondition + " AND " + nameof(Models.EmailReceivedAttachment.EmailReceivedFK) + " = " + newValue;
            strFieldValues = strFieldValues + ", " + newValue;
            strFieldNames = strFieldNames + ", " + nameof(Models.EmailReceivedAttachment.EmailReceivedFK);
            strSetValues = strSetValues + ", " + nameof(Models.EmailReceivedAttachment.EmailReceivedFK) + " = " + newValue;

            newValue = emailReceived.Filename.valNull();
            strCondition = strCondition + " AND " + nameof(Models.EmailReceivedAttachment.Filename) + " = " + newValue;
            strFieldValues = strFieldValues + ", " + newValue;
            strFieldNames = strFieldNames + ", " + nameof(Models.EmailReceivedAttachment.Filename);
            strSetValues = strSetValues + ", " + nameof(Models.EmailReceivedAttachment.Filename) + " = " + newValue;

            // FileSize, AttachmentType and CreatedBy use ToString without a culture argument,
            // unlike the EntryID and foreign key.
            newValue = emailReceived.FileSize.ToString().valNull(true);
            strFieldValues = strFieldValues + ", " + newValue;
            strFieldNames = strFieldNames + ", " + nameof(Models.EmailReceivedAttachment.FileSize);
            strSetValues = strSetValues + ", " + nameof(Models.EmailReceivedAttachment.FileSize) + " = " + newValue;

            newValue = emailReceived.MimeType.valNull();
            strFieldValues = strFieldValues + ", " + newValue;
            strFieldNames = strFieldNames + ", " + nameof(Models.EmailReceivedAttachment.MimeType);
            strSetValues = strSetValues + ", " + nameof(Models.EmailReceivedAttachment.MimeType) + " = " + newValue;

            newValue = emailReceived.Notes.valNull();
            strFieldValues = strFieldValues + ", " + newValue;
            strFieldNames = strFieldNames + ", " + nameof(Models.EmailReceivedAttachment.Notes);
            strSetValues = strSetValues + ", " + nameof(Models.EmailReceivedAttachment.Notes) + " = " + newValue;

            newValue = emailReceived.AttachmentType.ToString().valNull(true);
            strFieldValues = strFieldValues + ", " + newValue;
            strFieldNames = strFieldNames + ", " + nameof(Models.EmailReceivedAttachment.AttachmentType);
            strSetValues = strSetValues + ", " + nameof(Models.EmailReceivedAttachment.AttachmentType) + " = " + newValue;

            newValue = emailReceived.CreatedBy.ToString().valNull(true);
            strFieldValues = strFieldValues + ", " + newValue;
            strFieldNames = strFieldNames + ", " + nameof(Models.EmailReceivedAttachment.CreatedBy);
            strSetValues = strSetValues + ", " + nameof(Models.EmailReceivedAttachment.CreatedBy) + " = " + newValue;

            newValue = emailReceived.CreatedOn.ToDateString().valNull();
            strFieldValues = strFieldValues + ", " + newValue;
            strFieldNames = strFieldNames + ", " + nameof(Models.EmailReceivedAttachment.CreatedOn);
            strSetValues = strSetValues + ", " + nameof(Models.EmailReceivedAttachment.CreatedOn) + " = " + newValue;

            // UpdatedBy and UpdatedOn always start as NULL and IsDeleted as 0 for a new
            // attachment.
            newValue = "NULL";
            strFieldValues = strFieldValues + ", " + newValue;
            strFieldNames = strFieldNames + ", " + nameof(Models.EmailReceivedAttachment.UpdatedBy);
            strSetValues = strSetValues + ", " + nameof(Models.EmailReceivedAttachment.UpdatedBy) + " = " + newValue;

            newValue = "NULL";
            strFieldValues = strFieldValues + ", " + newValue;
            strFieldNames = strFieldNames + ", " + nameof(Models.EmailReceivedAttachment.UpdatedOn);
            strSetValues = strSetValues + ", " + nameof(Models.EmailReceivedAttachment.UpdatedOn) + " = " + newValue;

            newValue = "0";
            strFieldValues = strFieldValues + ", " + newValue;
            strFieldNames = strFieldNames + ", " + nameof(Models.EmailReceivedAttachment.IsDeleted);
            strSetValues = strSetValues + ", " + nameof(Models.EmailReceivedAttachment.IsDeleted) + " = " + newValue;

            // Substring(2) drops the leading ", ", and Substring(5) drops " AND ", so the
            // condition reads "EmailReceivedFK = 3 AND Filename = ...". Any '' pair in the
            // condition becomes NULL.
            using (var dr = await Utils.I(nameof(EmailReceivedAttachment), strFieldNames.Substring(2), strFieldValues.Substring(2), strSetValues.Substring(2), strCondition.Substring(5).Replace("''", "NULL"))) { return DTO.EmailReceivedAttachment(dr); }
        }

        #endregion

        #region PUT

        /// <summary>
        ///     Method to update a record on the email received attachment table.
        /// </summary>   
        /// <param name="emailReceived">Object of type EmailReceivedAttachment that contains the new information of the record that will be updated.</param>            
        /// <returns>The updated records, or null if no field changed.</returns>
        public static async Task<List<EmailReceivedAttachment>> U(EmailReceivedAttachment emailReceived)
        {

            // Validation precedes the current-row lookup, so an invalid record never reaches
            // ValidateEmailReceivedAttachment.
            await BusinessLogic.ValidateBeforePost(emailReceived, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            var strFieldNames = "";
            var strFieldValues = "";

            var newValue = "";
            var oldValue = "";

            // currentModel supplies the old value for every comparison below.
            var currentModel = await ValidateEmailReceivedAttachment(emailReceived);

            newValue = emailReceived.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);
            // In this method strFieldValues holds the " AND EntryID = id" condition, while
            // strFieldNames holds the SET list, the reverse of how C uses these names.
            strFieldValues = strFieldValues + " AND " + nameof(Models.EmailReceivedAttachment.EntryID) + " = " + newValue;

            newValue = emailReceived.EmailReceivedFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            oldValue = currentModel.EmailReceivedFK.ToString(CultureInfo.InvariantCulture).valNull(true);

            // Each field is appended only when its normalised new and old texts differ; unchanged
            // columns are never rewritten.
            if (newValue != oldValue) strFieldNames = strFieldNames + ", " + nameof(Models.EmailReceivedAttachment.EmailReceivedFK) + " = " + newValue;

            newValue = emailReceived.Filename.valNull();
            oldValue = currentModel.Filename.valNull();

            if (newValue != oldValue) strFieldNames = strFieldNames + ", " + nameof(Models.EmailReceivedAttachment.Filename) + " = " + newValue;

            newValue = emailReceived.FileSize.ToString().valNull(true);
            oldValue = currentModel.FileSize.ToString().valNull(true);

            if (newValue != oldValue) strFieldNames = strFieldNames + ", " + nameof(Models.EmailReceivedAttachment.FileSize) + " = " + newValue;

            newValue = emailReceived.MimeType.valNull();
            oldValue = currentModel.MimeType.valNull();

            if (newValue != oldValue) strFieldNames = strFieldNames + ", " + nameof(Models.EmailReceivedAttachment.MimeType) + " = " + newValue;

            newValue = emailReceived.Notes.valNull();
            oldValue = currentModel.Notes.valNull();

            if (newValue != oldValue) strFieldNames = strFieldNames + ", " + nameof(Models.EmailReceivedAttachment.Notes) + " = " + newValue;


            newValue = emailReceived.AttachmentType.ToString().valNull(true);
            oldValue = currentModel.AttachmentType.ToString().valNull(true);

            if (newValue != oldValue) strFieldNames = strFieldNames + ", " + nameof(Models.EmailReceivedAttachment.AttachmentType) + " = " + newValue;

            newValue = emailReceived.UpdatedBy.ToString().valNull(true);
            oldValue = currentModel.UpdatedBy.ToString().valNull(true);

            if (newValue != oldValue) strFieldNames = strFieldNames + ", " + nameof(Models.EmailReceivedAttachment.UpdatedBy) + " = " + newValue;

            newValue = emailReceived.UpdatedOn.ToDateString().valNull();
            oldValue = currentModel.UpdatedOn.ToDateString().valNull();

            if (newValue != oldValue) strFieldNames = strFieldNames + ", " + nameof(Models.EmailReceivedAttachment.UpdatedOn) + " = " + newValue;

            newValue =  emailReceived.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            oldValue = currentModel.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);

            if (newValue != oldValue) strFieldNames = strFieldNames + ", " + nameof(Models.EmailReceivedAttachment.IsDeleted) + " = " + newValue;


            // No differing field means no write, and callers receive null rather than an empty
            // list.
            if (strFieldNames == "")
            {
                return null;
            }

            // The leading ", " and " AND " are stripped; for EntryID 9 and a new filename, K gets
            // "Filename = ..." and "EntryID = 9".
            using (var dr = await Utils.K(nameof(EmailReceivedAttachment), strFieldNames.Substring(2), strFieldValues.Substring(5).Replace("''", "NULL"))) { return DTO.EmailReceivedAttachment(dr); }
        }


        #endregion

        #region DELETE

        /// <summary>
        ///     Method to remove a record on the email received attachment table.
        /// </summary>     
        /// <param name="emailReceived">Object of type EmailReceivedAttachment to remove.</param>            
        /// <returns>The result of the delete operation.</returns>
        public static async Task<int> D(EmailReceivedAttachment emailReceived)
        {

// Validation and the current-row lookup both run before the delete, so an exception from either
// stops it.
await BusinessLogic.ValidateBeforePost(emailReceived, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            var condition = "";

            var oldEmailReceived = await ValidateEmailReceivedAttachment(emailReceived);

            var pk = emailReceived.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(pk))
            {
                pk = "NULL";
            }


            // The condition starts as " AND EntryID = id" so that the same Substring(5) trim used
            // in U applies.
            condition = condition + " AND " + nameof(Models.EmailReceivedAttachment.EntryID) + " = " + pk;



            // For EntryID 9, M receives "EntryID = 9", and its integer result is returned
            // unchanged.
            return await Utils.M(nameof(EmailReceivedAttachment), condition.Substring(5).Replace("''", "NULL"));
        }

        #endregion
    }
}
