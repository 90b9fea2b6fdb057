/*
 * Reads invoice-request LPO attachments, either through a stored procedure or through
 * Models.InvoiceRequestLpoAttachment.ALL with optional filter, order or suffix text. It also
 * creates, updates and deletes InvoiceRequestLpoAttachmentType rows. Each write runs
 * BusinessLogic.ValidateBeforePost first. Update and Delete then call GetModel to confirm that the
 * row exists once and still has the caller's SysRowVersion. The SQL text built from comma and AND
 * lists is then handed to Utils.I, Utils.K or Utils.M. Results come back through the DTO
 * converters, except for Delete, which returns Utils.M's integer.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Get all records

        /// <summary>
        /// Either argument may be the literal text "null" in any letter case. Otherwise the id must
        /// parse as an int and Archive must be at most 250 characters, or the method throws
        /// "Invalid paramater". A null reference for either argument throws at ToLower instead.
        /// </summary>
        public static async Task<List<InvoiceRequestLpoAttachment>> InvoiceRequestLpoAttachment(string InvoiceRequestToLpoID, string Archive)
        {
            int iInvoiceRequestToLpoID;
            if (InvoiceRequestToLpoID.ToLower() != "null")
            {
                // Only whether the parse succeeds is checked; the command receives the original
                // string, not the parsed number.
                if (!int.TryParse(InvoiceRequestToLpoID, out iInvoiceRequestToLpoID))
                {
                    throw new Exception("Invalid paramater");
                }
            }
            if (Archive.ToLower() != "null" && Archive.Length > 250)
            {
                throw new Exception("Invalid paramater");
            }
            // For example, ("12", "null") gives "exec InvoiceRequestLpoAttachment_ALL 12, "
            // followed by whatever Utils.SingleQuotesExceptNull returns for "null".
            var oRs = await Utils.V("exec InvoiceRequestLpoAttachment_ALL " + InvoiceRequestToLpoID + ", " + Utils.SingleQuotesExceptNull(Archive));
            return DTO.InvoiceRequestLpoAttachment(oRs);
        }

        /// <summary>
        /// Same listing with no extra clauses; the id string and the page values are passed to ALL
        /// as given.
        /// </summary>
        public static async Task<List<InvoiceRequestLpoAttachment>> InvoiceRequestLpoAttachment(string InvoiceRequestToLpoID, int pageIndex, int pageSize)
        {
            var oRs = await Utils.V(Models.InvoiceRequestLpoAttachment.ALL(InvoiceRequestToLpoID, pageIndex, pageSize));
            return DTO.InvoiceRequestLpoAttachment(oRs);
        }

        /// <summary>
        /// wc is checked with IsFilterCondition and then placed after " where ". column is written
        /// as a number, so ordering is by select-list position; column 3, for example, appends "
        /// order by 3".
        /// </summary>
        public static async Task<List<InvoiceRequestLpoAttachment>> InvoiceRequestLpoAttachment(string InvoiceRequestToLpoID, string wc, int column, int pageIndex, int pageSize)
        {
            if (!IsFilterCondition(wc)) throw new Exception("Invalid filter");
            var oRs = await Utils.V(Models.InvoiceRequestLpoAttachment.ALL(InvoiceRequestToLpoID, pageIndex, pageSize) + @" where " + wc + @" order by " + column.ToString(CultureInfo.InvariantCulture));
            return DTO.InvoiceRequestLpoAttachment(oRs);
        }

        /// <summary>
        /// sqlSuffix is appended directly after the ALL text once IsFilterCondition accepts it, so
        /// it must carry its own leading space or keyword.
        /// </summary>
        public static async Task<List<InvoiceRequestLpoAttachment>> InvoiceRequestLpoAttachment(string InvoiceRequestToLpoID, int pageIndex, int pageSize, string sqlSuffix)
        {
            if (!IsFilterCondition(sqlSuffix)) throw new Exception("Invalid filter");
            var oRs = await Utils.V(Models.InvoiceRequestLpoAttachment.ALL(InvoiceRequestToLpoID, pageIndex, pageSize) + sqlSuffix);
            return DTO.InvoiceRequestLpoAttachment(oRs);
        }
        #endregion

        #region Attachment Types

        /// <summary>
        /// Inserts an attachment type. sColumns and sValues stay aligned field by field,
        /// sUpdateQuery holds name = value pairs for every column, and sUpdateChanges holds a match
        /// clause on the type name alone. UpdatedBy and UpdatedOn start as null and IsDeleted as 0,
        /// regardless of the model.
        /// </summary>
        public static async Task<List<InvoiceRequestLpoAttachmentType>> Create(InvoiceRequestLpoAttachmentType model)
        {
            await BusinessLogic.ValidateBeforePost(model, MyCode.Utils.CrudAction.Create);
            string sColumns = "";
            string sUpdateChanges = "";
            string sValue = "";
            string sValues = "";
            string sUpdateQuery = "";

            // The following code ensures NULL is insered for empty numeric fields
            // This is a problem for foreign keys wich won't accept '' empty string
            
            sValue = MyCode.Utils.valNull(model.InvoiceRequestLpoAttachmentTypeName);
            sColumns += @", InvoiceRequestLpoAttachmentTypeName";
            sUpdateQuery += @", InvoiceRequestLpoAttachmentTypeName = " + sValue;
            sUpdateChanges += @" AND InvoiceRequestLpoAttachmentTypeName = " + sValue;
            sValues += @", " + sValue;
            
            sValue = MyCode.Utils.valNull(model.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            sUpdateQuery += @", IsRequired = " + sValue;
            sColumns += @", IsRequired";
            sValues += @", " + sValue;
            
            sValue = MyCode.Utils.valNull(model.CreatedBy.ToString(), true);
            sUpdateQuery += @", CreatedBy = " + sValue;
            sColumns += @", CreatedBy";
            sValues += @", " + sValue;
            
            sValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(model.CreatedOn));
            sUpdateQuery += @", CreatedOn = " + sValue;
            sColumns += @", CreatedOn";
            sValues += @", " + sValue;
            
            sValue = "null";
            sUpdateQuery += @", UpdatedBy = " + sValue;
            sColumns += @", UpdatedBy";
            sValues += @", " + sValue;
            
            sValue = "null";
            sUpdateQuery += @", UpdatedOn = " + sValue;
            sColumns += @", UpdatedOn";
            sValues += @", " + sValue;
            
            sValue = "0";
            sUpdateQuery += @", IsDeleted = " + sValue;
            sColumns += @", IsDeleted";
            sValues += @", " + sValue;

            // Substring(2) removes the leading ", ", so ", InvoiceRequestLpoAttachmentTypeName,
            // IsRequired" becomes "InvoiceRequestLpoAttachmentTypeName, IsRequired". Substring(5)
            // removes the leading " AND ", and any " = null" in the match clause is rewritten as "
            // = NULL".
            var jsonData = await Utils.I("InvoiceRequestLpoAttachmentType", sColumns.Substring(2), sValues.Substring(2),
            sUpdateQuery.Substring(2), sUpdateChanges.Substring(5).Replace(@" = null", @" = NULL"));

            return DTO.InvoiceRequestLpoAttachmentType(jsonData);
        }
        #endregion

        #region Update
        /// <summary>
        /// Sends only the columns whose valNull text differs from the stored row, with an EntryID
        /// clause as the match. When nothing differs it returns null without calling Utils.K.
        /// CreatedBy and CreatedOn are not compared.
        /// </summary>
        public static async Task<List<InvoiceRequestLpoAttachmentType>> Update(InvoiceRequestLpoAttachmentType model)
        {
            await BusinessLogic.ValidateBeforePost(model, MyCode.Utils.CrudAction.Edit);
            string sUpdateQuery = "";
            string stringValue;
            string stringDefaultValue;
            // GetModel throws when the row is missing, duplicated or carries a different
            // SysRowVersion, so the comparison below runs only against the version the caller
            // read.
            var appItem = await CRUD.GetModel(model);
            var oOriginal = appItem;
            appItem = null;
            string LineItem = "";

            stringValue = MyCode.Utils.valNull(model.EntryID.ToString(CultureInfo.InvariantCulture), true);
            LineItem += @", EntryID = " + stringValue;

            stringValue = MyCode.Utils.valNull(model.InvoiceRequestLpoAttachmentTypeName);
            stringDefaultValue = MyCode.Utils.valNull(oOriginal.InvoiceRequestLpoAttachmentTypeName);
            if (stringValue != stringDefaultValue)
                sUpdateQuery += @", InvoiceRequestLpoAttachmentTypeName = " + stringValue;
            stringValue = MyCode.Utils.valNull(model.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            stringDefaultValue = MyCode.Utils.valNull(oOriginal.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (stringValue != stringDefaultValue) 
                sUpdateQuery += @", IsRequired = " + stringValue;
            stringValue = MyCode.Utils.valNull(model.UpdatedBy.ToString(), true);
            stringDefaultValue = MyCode.Utils.valNull(oOriginal.UpdatedBy.ToString(), true);
            if (stringValue != stringDefaultValue) 
                sUpdateQuery += @", UpdatedBy = " + stringValue;
            stringValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(model.UpdatedOn));
            stringDefaultValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oOriginal.UpdatedOn));
            if (stringValue != stringDefaultValue) 
                sUpdateQuery += @", UpdatedOn = " + stringValue;
            stringValue = MyCode.Utils.valNull(model.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            stringDefaultValue = MyCode.Utils.valNull(oOriginal.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (stringValue != stringDefaultValue) sUpdateQuery += @", IsDeleted = " + stringValue;

            if (sUpdateQuery == "") 
                return null;
            var jsonData = await Utils.K(
               "InvoiceRequestLpoAttachmentType", 
               sUpdateQuery.Substring(2), 
               LineItem.Substring(2).Replace(@" = null", @" = NULL"));
            return DTO.InvoiceRequestLpoAttachmentType(jsonData);
        }
        #endregion

        #region Delete
        /// <summary>
        /// Loads a type row by the parameterised EntryID for Update and Delete. It requires exactly
        /// one row with the same SysRowVersion as the model, and throws otherwise.
        /// </summary>
        private static async Task<InvoiceRequestLpoAttachmentType> GetModel(InvoiceRequestLpoAttachmentType model)
        {
            var found = DTO.InvoiceRequestLpoAttachmentType(await Utils.V("SELECT * FROM InvoiceRequestLpoAttachmentType WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", model.EntryID)));
            if (found == null || found.Count != 1) throw new Exception("Record not found.");
            if (found[0].SysRowVersion != model.SysRowVersion) throw new Exception("Record was changed by another user.");
            return found[0];
        }

        /// <summary>
        /// Validates the model, confirms the stored row through GetModel, then passes an "EntryID =
        /// id" clause to Utils.M and returns its integer result as is.
        /// </summary>
        public static async Task<int> Delete(InvoiceRequestLpoAttachmentType model)
        {
            int result;
            await BusinessLogic.ValidateBeforePost(model, MyCode.Utils.CrudAction.Delete);
            string stringValue;
            var appItem = await CRUD.GetModel(model);
            var oOriginal = appItem;
            appItem = null;
            string LineItem = "";
            stringValue = model.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(stringValue)) stringValue = "null";
            LineItem = LineItem + @", EntryID = " + stringValue;
            result = await Utils.M(
             "InvoiceRequestLpoAttachmentType", 
             LineItem.Substring(2).Replace(@" = null", @" = NULL"));
            return result;
        }
        #endregion
    }
}
