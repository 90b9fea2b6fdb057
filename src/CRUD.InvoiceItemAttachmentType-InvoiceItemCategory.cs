using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row, not the incoming object, and issues no UPDATE for the attachment
        /// type itself; the only write is the Config PK reassignment in the ownership branch.
        /// </summary>
        public static async Task<InvoiceItemAttachmentType> EditInvoiceItemAttachmentType(InvoiceItemAttachmentType invoiceItemAttachmentType)
        {
            List<InvoiceItemAttachmentType> currentInvoiceItemAttachmentTypes = await CRUD.InvoiceItemAttachmentType(invoiceItemAttachmentType.EntryID);
            // Both a missing row and duplicate rows for the EntryID fail here, so every later step
            // can rely on a single stored row.
            if (currentInvoiceItemAttachmentTypes == null || currentInvoiceItemAttachmentTypes.Count != 1) throw new Exception("تصویر یافت نشد");

            InvoiceItemAttachmentType currentInvoiceItemAttachmentType = currentInvoiceItemAttachmentTypes[0];
            // Optimistic concurrency: a caller holding a stale SysRowVersion is rejected before
            // any ownership work runs.
            if (currentInvoiceItemAttachmentType.SysRowVersion != invoiceItemAttachmentType.SysRowVersion) throw new Exception("رکورد فعلی با نسخه در حال ارسال همخوانی ندارد");
            //start: it is edited by another user? then continue its ownership if acceptable
            if
            (
                invoiceItemAttachmentType.UpdatedBy != null &&
                currentInvoiceItemAttachmentType.CreatedBy != null &&
                invoiceItemAttachmentType.UpdatedBy.Value != currentInvoiceItemAttachmentType.CreatedBy.Value
            )
            {
                // Any Config row with tableName 'UserData' and a PK equal to the editor's id ends
                // the check at once and returns the stored row.
                List<Config> owners = await DTO.Config("select * from config where tableName = 'UserData' and PK = " + invoiceItemAttachmentType.UpdatedBy.Value.ToString());
                if (owners != null && owners.Count > 0)
                {
                    return currentInvoiceItemAttachmentType;
                }
                // EntryID is filtered twice, against the session user id and against the creator
                // id, so a row comes back only when those two ids are equal and the session id,
                // active and not-deleted flags also match.
                List<UserData> dbOwners = await DTO.UserData("select * from UserData where EntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + " and sessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + " and entryid = " + currentInvoiceItemAttachmentType.CreatedBy.Value.ToString() + " and isActive = " + 1 + " and isDeleted = " + 0);
                // Repeats the active and not-deleted test on the materialised object, so a row
                // that reads back with other flag values still skips the reassignment.
                if (dbOwners != null && dbOwners.Count > 0 && dbOwners[0].IsActive == true && dbOwners[0].IsDeleted == false)
                {
                    // Sends the UPDATE and a trailing select 'OK' as one batch, so the first cell
                    // of the returned table reports whether the batch ran through.
                    DataTable dt = await MyCode.Utils.GetDTAsync("update config set pk = " + invoiceItemAttachmentType.UpdatedBy.Value.ToString() + " where tableName = 'UserData' and PK ="+ currentInvoiceItemAttachmentType.CreatedBy.Value.ToString() + " select 'OK'", false);
                    // A null table, an empty table or a first cell of "0" all count as failure and
                    // throw.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("تحت تصرف کاربر درخواست کننده قرار نگرفت");
                    }
                    else dt = null;
                }
            }
            //end: it is edited by another user? then continue its ownership if acceptable

            return currentInvoiceItemAttachmentType;
        }

        /// <summary>
        /// Calls ALL() with no filter or paging arguments and returns whatever rows that query
        /// yields.
        /// </summary>
        public async static Task<List<InvoiceItemAttachmentType>> InvoiceItemAttachmentType()
        {
            SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.InvoiceItemAttachmentType.ALL());
            return DTO.InvoiceItemAttachmentType(dr);
        }

        public async static Task<List<InvoiceItemAttachmentType>> InvoiceItemAttachmentType(int EntryID)
        {
            // Invariant culture keeps the id as plain digits, e.g. 42 gives "where EntryID = 42";
            // the read uses nolock.
            SqlDataReader dr = await MyCode.Utils.V("select * from InvoiceItemAttachmentType with (nolock) where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.InvoiceItemAttachmentType(dr);
        }

        public async static Task<List<InvoiceItemAttachmentType>> InvoiceItemAttachmentType(string filterWhereClause)
        {
            // The 150-character cap is skipped when the text is "null" in any letter case. A null
            // argument throws at ToLower before the empty test below is reached.
            if (filterWhereClause.ToLower() != "null" && filterWhereClause.Length > 150)
            {
                throw new Exception("3891");
            }
            // An empty filter or the word "null" becomes 1=1 and returns every row, e.g. "NULL"
            // gives "where 1=1"; any other text is used as the WHERE clause exactly as given.
            SqlDataReader dr = await MyCode.Utils.V("select * from InvoiceItemAttachmentType with (nolock) where " + (string.IsNullOrEmpty(filterWhereClause) || filterWhereClause.ToLower() == "null" ? "1=1" : filterWhereClause));
            return DTO.InvoiceItemAttachmentType(dr);
        }

        public async static Task<List<InvoiceItemAttachmentType>> InvoiceItemAttachmentType(string filterWhereClause,int currentPageNumber, int pageSize)
        {
            // Filtering and paging are left to the SQL text that ALL builds from the three
            // arguments.
            SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.InvoiceItemAttachmentType.ALL(filterWhereClause, currentPageNumber, pageSize));
            return DTO.InvoiceItemAttachmentType(dr);
        }

        public async static Task<List<InvoiceItemAttachmentType>> InvoiceItemAttachmentType(string filterWhereClause, string fieldName, int fieldValue, int currentPageNumber, int pageSize)
        {
            // The field name must pass IsColumnName before it is concatenated; fieldValue is an
            // int, so it enters as invariant digits only.
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            // The equality test is appended after the paged text from ALL, so it lands wherever
            // that text ends.
            SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.InvoiceItemAttachmentType.ALL(filterWhereClause, currentPageNumber, pageSize) + " and " + fieldName + " = " + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.InvoiceItemAttachmentType(dr);
        }

        public async static Task<List<InvoiceItemAttachmentType>> InvoiceItemAttachmentType(string filterWhereClause, int currentPageNumber, int pageSize, string orderByClause)
        {
            // The trailing clause must pass IsFilterCondition and is then appended verbatim after
            // the paged text from ALL.
            if (!IsFilterCondition(orderByClause)) throw new Exception("Invalid filter");
            SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.InvoiceItemAttachmentType.ALL(filterWhereClause, currentPageNumber, pageSize) + orderByClause);
            return DTO.InvoiceItemAttachmentType(dr);
        }

        public async static Task<List<InvoiceItemCategory>> EditInvoiceItemCategory(InvoiceItemCategory invoiceItemCategory)
        {
            await BusinessLogic.ValidateBeforePost(invoiceItemCategory, MyCode.Utils.CrudAction.Edit);
            string CriteriaClause = "";
            string updates = "";
            string stringVal = String.Empty;

            // The leading " and " is a separator that Substring(5) removes below; valNull with
            // true leaves the id unquoted.
            CriteriaClause += " and EntryID = " + MyCode.Utils.valNull(invoiceItemCategory.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // Throws when the row is missing, stale or owned by someone the checks reject;
            // otherwise returns the stored row for comparison.
            InvoiceItemCategory currentInvoiceItemCategory = await CRUD.CheckInvoiceItemCategoryOwner(invoiceItemCategory);
            //treat null values to compare with new object
            stringVal = MyCode.Utils.valNull(invoiceItemCategory.CategoryName);
            // Each column is normalised through valNull on both sides, so null and stored null
            // compare equal, and only changed columns are appended with a leading " , ".
            if (stringVal != MyCode.Utils.valNull(currentInvoiceItemCategory.CategoryName)) updates += " , CategoryName = " + stringVal;
            // Nullable values use ToString, which yields an empty string for null, and valNull
            // turns that into the same text on both sides.
            stringVal = MyCode.Utils.valNull(invoiceItemCategory.ParentFK.ToString(), true);
            if (stringVal != MyCode.Utils.valNull(currentInvoiceItemCategory.ParentFK.ToString(), true)) updates += " , ParentFK = " + stringVal;
            stringVal = MyCode.Utils.valNull(invoiceItemCategory.Notes);
            if (stringVal != MyCode.Utils.valNull(currentInvoiceItemCategory.Notes)) updates += " , Notes = " + stringVal;
            stringVal = MyCode.Utils.valNull(invoiceItemCategory.UpdatedBy.ToString(), true);
            if (stringVal != MyCode.Utils.valNull(currentInvoiceItemCategory.UpdatedBy.ToString(), true)) updates += " , UpdatedBy = " + stringVal;
            // Dates are compared through ToDateString, so two values that format to the same
            // string count as unchanged.
            stringVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(invoiceItemCategory.UpdatedOn));
            if (stringVal != MyCode.Utils.valNull(MyCode.Utils.ToDateString(currentInvoiceItemCategory.UpdatedOn))) updates += " , UpdatedOn = " + stringVal;
            stringVal = MyCode.Utils.valNull(invoiceItemCategory.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (stringVal != MyCode.Utils.valNull(currentInvoiceItemCategory.IsDeleted.ToString(CultureInfo.InvariantCulture), true))
            {
                updates += " , IsDeleted = " + stringVal;
            }
            stringVal = MyCode.Utils.valNull(invoiceItemCategory.PostingChartFK.ToString(), true);
            if (stringVal != MyCode.Utils.valNull(currentInvoiceItemCategory.PostingChartFK.ToString(), true)) updates += " , PostingChartFK = " + stringVal;
            //end: treat null values to compare with new object

            if (updates == "") return null;

            // Reached only when at least one column changed, because otherwise the method has
            // already returned null. Substring(5) drops " and ", e.g. " and EntryID = 7" becomes
            // "EntryID = 7", and doubled quotes collapse to single ones.
            CriteriaClause = CriteriaClause.Substring(5).Replace("''", "'");
            // Substring(2) drops the leading " ," from the first update pair; K receives the table
            // name, the SET list and the criteria.
            SqlDataReader dr = await MyCode.Utils.K("InvoiceItemCategory", updates.Substring(2), CriteriaClause);
            return DTO.InvoiceItemCategory(dr);
        }

        public async static Task<List<InvoiceItemCategory>> InsertInvoiceItemCategory(InvoiceItemCategory invoiceItemCategory)
        {
            await BusinessLogic.ValidateBeforePost(invoiceItemCategory, MyCode.Utils.CrudAction.Create);
            string columns = "";
            string CriteriaClause = "";
            string values = "";
            string updates = "";
            string stringVal = String.Empty;

            stringVal = MyCode.Utils.valNull(invoiceItemCategory.CategoryName);
            // Only CategoryName and ParentFK go into CriteriaClause; the other columns feed only
            // the column, value and update lists.
            CriteriaClause += " and CategoryName = " + stringVal;
            columns += " ,CategoryName" ;
            updates += " , CategoryName = " + stringVal;
            values += ", " + stringVal;
            stringVal = MyCode.Utils.valNull(invoiceItemCategory.ParentFK.ToString(), true);
            CriteriaClause += " and ParentFK = " + stringVal;
            columns += " ,ParentFK" ;
            updates += " , ParentFK = " + stringVal;
            values += ", " + stringVal;
            stringVal = MyCode.Utils.valNull(invoiceItemCategory.Notes);
            columns += " ,Notes" ;
            updates += " , Notes = " + stringVal;
            values += ", " + stringVal;
            stringVal = MyCode.Utils.valNull(invoiceItemCategory.CreatedBy.ToString(), true);
            columns += " ,CreatedBy" ;
            updates += " , CreatedBy = " + stringVal;
            values += ", " + stringVal;
            stringVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(invoiceItemCategory.CreatedOn));
            columns += " ,CreatedOn" ;
            updates += " , CreatedOn = " + stringVal;
            values += ", " + stringVal;
            // UpdatedBy and UpdatedOn are always inserted as null and IsDeleted as 0, whatever the
            // incoming object holds.
            stringVal = "null";
            columns += " ,UpdatedBy" ;
            updates += " , UpdatedBy = " + stringVal;
            values += ", " + stringVal;
            stringVal = "null";
            columns += " ,UpdatedOn" ;
            updates += " , UpdatedOn = " + stringVal;
            values += ", " + stringVal;
            stringVal = "0";
            columns += " ,IsDeleted" ;
            updates += " , IsDeleted = " + stringVal;
            values += ", " + stringVal;
            stringVal = MyCode.Utils.valNull(invoiceItemCategory.PostingChartFK.ToString(), true);
            columns += " ,PostingChartFK" ;
            updates += " , PostingChartFK = " + stringVal;
            values += ", " + stringVal;

            // Substring(2) trims the leading separator from the column, value and update lists
            // (e.g. " ,CategoryName" becomes "CategoryName"), and Substring(5) trims " and " from
            // the criteria.
            SqlDataReader dr = await MyCode.Utils.I("InvoiceItemCategory", columns.Substring(2), values.Substring(2), updates.Substring(2), CriteriaClause.Substring(5));

            return DTO.InvoiceItemCategory(dr);
        }
    }
}
