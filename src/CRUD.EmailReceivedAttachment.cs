/*
 * Partial CRUD members for received e-mail attachments and attachment types. The read overloads
 * build a query from the model's ALL text, sometimes add a filter, run it through Utils.V and map
 * the rows with DTO.EmailReceivedAttachment. Attachment-type writes first pass
 * BusinessLogic.ValidateBeforePost. Create builds parallel name, value and assignment lists for
 * Utils.I. Update reloads the stored row, compares it field by field and sends only the changed
 * columns to Utils.K. ValidateEmailReceivedAttachment reloads an attachment and checks its row
 * version and whether the editor may change it.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using System.Web.Configuration;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row only when exactly one row matches EntryID and its SysRowVersion
        /// equals the caller's; otherwise it throws. If the editor (UpdatedBy) is not the creator,
        /// a matching config row allows the change at once. Otherwise, when the creator is an
        /// active, non-deleted user, the editor must be under the creator according to
        /// dbo.ERP_IsUserUnderHierarchy. If the creator lookup returns nothing or an inactive user,
        /// no hierarchy check runs and the row is returned.
        /// </summary>
        private async static Task<EmailReceivedAttachment> ValidateEmailReceivedAttachment(EmailReceivedAttachment myModel)
        {
            // Zero rows and several rows are both treated as not found.
            var response = await CRUD.EmailReceivedAttachment(myModel.EntryID);
            if (response == null || response.Count != 1) throw new Exception("RecordNotFoundInDatabase");
            var currentData = response[0];
            // Optimistic concurrency check: a different version means the row changed after the
            // caller read it.
            if (currentData.SysRowVersion != myModel.SysRowVersion) throw new Exception("StaleDataEntry");
            // Ownership checks are skipped when either id is missing or the editor is the creator.
            if (myModel.UpdatedBy.HasValue && currentData.CreatedBy.HasValue && currentData.CreatedBy.Value != myModel.UpdatedBy.Value)
            {
                // A config row whose ConfigValue equals the editor's id grants the edit. The
                // quotes are doubled because the whole clause is passed inside a quoted procedure
                // argument.
                var config = await DTO.Config("ERP_SPS_Config_ALL @WhereClause = ' AND ConfigValue = ''" + myModel.UpdatedBy.Value.ToString() + "'' '");
                if (config != null && config.Count > 0) return currentData;
                // Missing session values fall back to the text null. Page index 1 and page size 1
                // ask for at most one user row, the creator.
                var userData = await DTO.UserData("ERP_SPS_UserData_ALL @LoggedIn_UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ",@LogDataAccess_SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "', @OrderBy = '', @WhereClause = ' AND Sys.EntryID = " + currentData.CreatedBy.Value.ToString() + " ', @PageIndex = " + 1.ToString() + ", @PageSize = " + 1.ToString());
                if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                {
                    var dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT dbo.ERP_IsUserUnderHierarchy(" + myModel.UpdatedBy.Value.ToString() + ", " + currentData.CreatedBy.Value.ToString() + ")", false, "", "");
                    // No result, or a first cell of 0, means the editor is not under the creator,
                    // so the update is refused.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not authorised to update this record.");
                    }
                }
            }
            return currentData;
        }
        /// <summary>
        /// Unfiltered list using the default page number and page size.
        /// </summary>
        public static async Task<List<EmailReceivedAttachment>> EmailReceivedAttachment()
        {
            return DTO.EmailReceivedAttachment(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.EmailReceivedAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        /// <summary>
        /// Appends an EntryID condition to the ALL query. For example, EntryID 42 adds " AND
        /// Sys.EntryID = 42" after the ALL text.
        /// </summary>
        public static async Task<List<EmailReceivedAttachment>> EmailReceivedAttachment(int EntryID)
        {
            string str1 = ErpWeb.Services.Models.EmailReceivedAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault);
            string str2 = " AND Sys.EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture);
            return DTO.EmailReceivedAttachment(await ErpWeb.Services.MyCode.Utils.V(str1 + str2));
        }
        /// <summary>
        /// Search through a stored procedure. Either argument may be the text "null" in any letter
        /// case to mean no value. Otherwise the type id must parse as an int and is inserted
        /// unquoted. The name may have at most 250 characters and is quoted by
        /// SingleQuotesExceptNull. A null argument throws at ToLower.
        /// </summary>
        public static async Task<List<EmailReceivedAttachment>> EmailReceivedAttachment(string EmailReceivedAttachmentTypeId, string ReceivedAttachmentName)
        {
            int typeId;
            // typeId only tests that the text parses. A value such as "NULL" skips the test and is
            // sent as written.
            if (EmailReceivedAttachmentTypeId.ToLower() != "null" && !int.TryParse(EmailReceivedAttachmentTypeId, out typeId))
            {
                throw new Exception("Invalid EmailReceivedAttachmentTypeId");
            }
            if (ReceivedAttachmentName.ToLower() != "null" && ReceivedAttachmentName.Length > 250)
            {
                throw new Exception("ReceivedAttachmentName cannot exceed 250 characters");
            }
            string str1 = "ERP_SPS_EmailReceivedAttachment_Search @EmailReceivedAttachmentTypeId = " + EmailReceivedAttachmentTypeId + ", @ReceivedAttachmentName = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ReceivedAttachmentName);
            return DTO.EmailReceivedAttachment(await ErpWeb.Services.MyCode.Utils.V(str1));
        }
        /// <summary>
        /// Ordering and paging come from the caller, with no filter added.
        /// </summary>
        public static async Task<List<EmailReceivedAttachment>> EmailReceivedAttachment(string OrderBy, int PageIndex, int PageSize)
        {
            return DTO.EmailReceivedAttachment(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.EmailReceivedAttachment.ALL(OrderBy, PageIndex, PageSize)));
        }
        /// <summary>
        /// ColumnName must pass IsColumnName before it is concatenated. The value is an int, so the
        /// appended text is only "AND column = number".
        /// </summary>
        public static async Task<List<EmailReceivedAttachment>> EmailReceivedAttachment(string OrderBy, string ColumnName, int ColumnValue, int PageIndex, int PageSize)
        {
            string str1 = ErpWeb.Services.Models.EmailReceivedAttachment.ALL(OrderBy, PageIndex, PageSize);
            if (!IsColumnName(ColumnName)) throw new ArgumentException("Invalid column name.", nameof(ColumnName));
            string str2 = " AND " + ColumnName + " = " + ColumnValue.ToString(CultureInfo.InvariantCulture);
            return DTO.EmailReceivedAttachment(await ErpWeb.Services.MyCode.Utils.V(str1 + str2));
        }
        /// <summary>
        /// The clause must pass IsFilterCondition and is appended word for word. It therefore needs
        /// its own leading connective, as the other appended filters start with " AND ".
        /// </summary>
        public static async Task<List<EmailReceivedAttachment>> EmailReceivedAttachment(string OrderBy, int PageIndex, int PageSize, string WhereClause)
        {
            if (!IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
            return DTO.EmailReceivedAttachment(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.EmailReceivedAttachment.ALL(OrderBy, PageIndex, PageSize) + WhereClause));
        }
        /// <summary>
        /// Create validates the model, then builds four strings in step. param holds the parameter
        /// names, ParamValue the SQL literals, Paramstring the name = value pairs, and Field a
        /// match on the type name alone. UpdatedBy and UpdatedOn are always sent as null and
        /// IsDeleted as 0, whatever the model holds.
        /// </summary>
        public async static Task<List<EmailReceivedAttachmentType>> EmailReceivedAttachmentTypeCreate(EmailReceivedAttachmentType myModel)
        {
            await BusinessLogic.ValidateBeforePost(myModel, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string param = "";
            string Field = "";
            string val = "";
            string ParamValue = "";
            string Paramstring = "";
            val = ErpWeb.Services.MyCode.Utils.valNull(myModel.EmailReceivedAttachmentTypeName);
            Field = Field + " AND EmailReceivedAttachmentTypeName = " + val;
            ParamValue = ParamValue + ", " + val;
            param = param + ",@EmailReceivedAttachmentTypeName";
            Paramstring = Paramstring + ", EmailReceivedAttachmentTypeName = " + val;
            val = ErpWeb.Services.MyCode.Utils.valNull(myModel.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            ParamValue = ParamValue + ", " + val;
            param = param + ",@IsRequired";
            Paramstring = Paramstring + ", IsRequired = " + val;
            val = ErpWeb.Services.MyCode.Utils.valNull(myModel.CreatedBy.ToString(), true);
            ParamValue = ParamValue + ", " + val;
            param = param + ",@CreatedBy";
            Paramstring = Paramstring + ", CreatedBy = " + val;
            val = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(myModel.CreatedOn));
            ParamValue = ParamValue + ", " + val;
            param = param + ",@CreatedOn";
            Paramstring = Paramstring + ", CreatedOn = " + val;
            val = "null";
            ParamValue = ParamValue + ", " + val;
            param = param + ",@UpdatedBy";
            Paramstring = Paramstring + ", UpdatedBy = " + val;
            val = "null";
            ParamValue = ParamValue + ", " + val;
            param = param + ",@UpdatedOn";
            Paramstring = Paramstring + ", UpdatedOn = " + val;
            val = "0";
            ParamValue = ParamValue + ", " + val;
            param = param + ",@IsDeleted";
            Paramstring = Paramstring + ", IsDeleted = " + val;
            // Each list begins with a separator that Substring strips: two characters from param,
            // ParamValue and Paramstring, and the five-character " AND " from Field.
            return DTO.EmailReceivedAttachmentType(await ErpWeb.Services.MyCode.Utils.I("EmailReceivedAttachmentType", param.Substring(2), ParamValue.Substring(2), Paramstring.Substring(2), Field.Substring(5)));
        }
        /// <summary>
        /// Update validates as Edit, then reloads the row through
        /// GetEmailReceivedAttachmentTypeToEditAsync, which throws on a missing, stale or
        /// unauthorised edit. It compares valNull-formatted new and stored values and adds only the
        /// differing columns to method. CreatedBy and CreatedOn are never compared or sent.
        /// </summary>
        public async static Task<List<EmailReceivedAttachmentType>> EmailReceivedAttachmentTypeUpdate(EmailReceivedAttachmentType myModel)
        {
            await BusinessLogic.ValidateBeforePost(myModel, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string method = "";
            string set = "";
            string val = "";
            string str = "";
            var CurrrentData = await CRUD.GetEmailReceivedAttachmentTypeToEditAsync(myModel);
            val = ErpWeb.Services.MyCode.Utils.valNull(myModel.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // set holds the WHERE condition. For example, EntryID 7 gives " AND EntryID=7", which
            // becomes "EntryID=7" after Substring(5).
            set = set + " AND EntryID=" + val;
            val = ErpWeb.Services.MyCode.Utils.valNull(myModel.EmailReceivedAttachmentTypeName);
            str = ErpWeb.Services.MyCode.Utils.valNull(CurrrentData.EmailReceivedAttachmentTypeName);
            // The comparison uses valNull output, so two values that format the same count as
            // unchanged.
            if (val != str) method = method + ", EmailReceivedAttachmentTypeName = " + val;
            val = ErpWeb.Services.MyCode.Utils.valNull(myModel.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            str = ErpWeb.Services.MyCode.Utils.valNull(CurrrentData.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (val != str) method = method + ", IsRequired = " + val;
            val = ErpWeb.Services.MyCode.Utils.valNull(myModel.UpdatedBy.ToString(), true);
            str = ErpWeb.Services.MyCode.Utils.valNull(CurrrentData.UpdatedBy.ToString(), true);
            if (val != str) method = method + ", UpdatedBy = " + val;
            val = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(myModel.UpdatedOn));
            str = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(CurrrentData.UpdatedOn));
            if (val != str) method = method + ", UpdatedOn = " + val;
            val = ErpWeb.Services.MyCode.Utils.valNull(myModel.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            str = ErpWeb.Services.MyCode.Utils.valNull(CurrrentData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (val != str) method = method + ", IsDeleted = " + val;
            // If no column differs, the method returns null without writing anything.
            if (method == "") return null;
            // Substring(2) removes the ", " before the first changed column. The key condition is
            // a single integer comparison, so the comma replacement leaves it as it is.
            return DTO.EmailReceivedAttachmentType(await ErpWeb.Services.MyCode.Utils.K("EmailReceivedAttachmentType", method.Substring(2), set.Substring(5).Replace(",", " AND ")));
        }
    }
}
