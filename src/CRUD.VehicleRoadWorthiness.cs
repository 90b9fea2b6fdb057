using System;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;

using System.Data.SqlClient;
using System.Web;

using System.Net.Mail;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Accepts either an integer id or the word "null" in any case, and either a parsable date
        /// or "null"; any other input throws before a query runs. A null id or dt throws a
        /// NullReferenceException from ToLower instead. For id "12" the command starts
        /// "VehicleRoadWorthiness_GET 12,", followed by dt as returned by
        /// Utils.SingleQuotesExceptNull.
        /// </summary>
        public static async Task<List<VehicleRoadWorthiness>> GetData(string id, string dt)
        {
            if (id.ToLower() != "null" && !int.TryParse(id, out int n))
            {
                throw new Exception("id is not an integer.");
            }
            else if (dt.ToLower() != "null" && !DateTime.TryParse(dt, out DateTime d))
            {
                throw new Exception("date is not valid.");
            }

            // id is concatenated as received, so once the checks above pass it is either text that
            // int.TryParse accepts or a spelling of null.
            var reader = await Utils.V("VehicleRoadWorthiness_GET " + id + "," + Utils.SingleQuotesExceptNull(dt));
            return DTO.VehicleRoadWorthiness(reader);
        } //End of GetData

        /// <summary>
        /// Paged read: the query text comes entirely from Models.VehicleRoadWorthiness.ALL, with
        /// id, StartIndex and EndIndex passed through unchanged.
        /// </summary>
        public static async Task<List<VehicleRoadWorthiness>> GetData(string id, int StartIndex, int EndIndex)
        {
            var reader = await Utils.V(
                Models.VehicleRoadWorthiness.ALL(id, StartIndex, EndIndex)
            );
            return DTO.VehicleRoadWorthiness(reader);
        } //End of GetData

        /// <summary>
        /// SortColumn must pass IsFilterCondition, or "Invalid filter" is thrown before a query
        /// runs. SortOrder is written as invariant-culture digits, so SortColumn "Name" with
        /// SortOrder 1 appends " ORDER BY Name 1".
        /// </summary>
        public static async Task<List<VehicleRoadWorthiness>> GetData(string id, string SortColumn, int SortOrder, int StartIndex, int EndIndex)
        {
            if (!IsFilterCondition(SortColumn)) throw new Exception("Invalid filter");
            var reader = await Utils.V(
                Models.VehicleRoadWorthiness.ALL(id, StartIndex, EndIndex) + 
                " ORDER BY " + SortColumn + 
                " " + SortOrder.ToString(CultureInfo.InvariantCulture)
            );
            return DTO.VehicleRoadWorthiness(reader);
        } //End of GetData

        /// <summary>
        /// SortColumn is appended straight after the ALL query with no space or keyword added, so
        /// the caller's text must supply its own.
        /// </summary>
        public static async Task<List<VehicleRoadWorthiness>> GetData(string id, int StartIndex, int EndIndex, string SortColumn)
        {
            var reader = await Utils.V(
                Models.VehicleRoadWorthiness.ALL(id, StartIndex, EndIndex) + SortColumn
            );
            return DTO.VehicleRoadWorthiness(reader);
        } //End of GetData

        /// <summary>
        /// Inserts through Utils.I, passing four lists: the columns, their values, matching
        /// assignments, and a where clause that matches on VehicleRoadWorthinessFK and Filename
        /// only. Create validation is awaited before any SQL is built.
        /// </summary>
        public static async Task<List<VehicleRoadWorthinessAttachment>> Post(VehicleRoadWorthinessAttachment item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);
            // Every fragment added below starts with ", " or " AND ", so each list carries a
            // leading separator that is removed just before the Utils.I call.
            string columns = "";
            string whereClause = "";
            string value = "";
            string par = "";
            string updateColumns = "";

            // Numeric and flag fields call valNull with true; the text fields Filename, MimeType
            // and Notes use the one-argument form.
            value = Utils.valNull(item.VehicleRoadWorthinessFK.ToString(CultureInfo.InvariantCulture), true);
            whereClause = whereClause + " AND [VehicleRoadWorthinessFK] = " + value;
            columns = columns + ", [VehicleRoadWorthinessFK]";
            par = par + ", " + value;
            updateColumns = updateColumns + ", [VehicleRoadWorthinessFK] = " + value;

            value = Utils.valNull(item.Filename);
            whereClause = whereClause + " AND [Filename] = " + value;
            columns = columns + ", [Filename]";
            par = par + ", " + value;
            updateColumns = updateColumns + ", [Filename] = " + value;

            value = Utils.valNull(item.FileSize.ToString(), true);
            columns = columns + ", [FileSize]";
            par = par + ", " + value;
            updateColumns = updateColumns + ", [FileSize] = " + value;

            value = Utils.valNull(item.MimeType);
            columns = columns + ", [MimeType]";
            par = par + ", " + value;
            updateColumns = updateColumns + ", [MimeType] = " + value;

            value = Utils.valNull(item.Notes);
            columns = columns + ", [Notes]";
            par = par + ", " + value;
            updateColumns = updateColumns + ", [Notes] = " + value;

            value = Utils.valNull(item.AttachmentType.ToString(), true);
            columns = columns + ", [AttachmentType]";
            par = par + ", " + value;
            updateColumns = updateColumns + ", [AttachmentType] = " + value;

            value = Utils.valNull(item.CreatedBy.ToString(), true);
            columns = columns + ", [CreatedBy]";
            par = par + ", " + value;
            updateColumns = updateColumns + ", [CreatedBy] = " + value;

            value = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            columns = columns + ", [CreatedOn]";
            par = par + ", " + value;
            updateColumns = updateColumns + ", [CreatedOn] = " + value;

            // UpdatedBy and UpdatedOn are written as null and IsDeleted as 0, whatever the item
            // holds, in both the value list and the assignment list.
            value = "null";
            columns = columns + ", [UpdatedBy]";
            par = par + ", " + value;
            updateColumns = updateColumns + ", [UpdatedBy] = " + value;

            value = "null";
            columns = columns + ", [UpdatedOn]";
            par = par + ", " + value;
            updateColumns = updateColumns + ", [UpdatedOn] = " + value;

            value = "0";
            columns = columns + ", [IsDeleted]";
            par = par + ", " + value;
            updateColumns = updateColumns + ", [IsDeleted] = " + value;

            // Substring(2) drops ", " and Substring(5) drops " AND ", so for an FK of 7 the where
            // clause begins "[VehicleRoadWorthinessFK] = 7 AND [Filename] = ".
            var reader = await Utils.I("VehicleRoadWorthinessAttachment", columns.Substring(2), par.Substring(2), updateColumns.Substring(2), whereClause.Substring(5));
            return DTO.VehicleRoadWorthinessAttachment(reader);

        } //End of Post

        /// <summary>
        /// Updates only the fields whose SQL text differs from the stored row. That row comes from
        /// CRUD.VehicleRoadWorthinessAttachment(item), which throws on a missing row, a changed
        /// SysRowVersion or a denied creator check. CreatedBy and CreatedOn are never compared, so
        /// they stay as stored.
        /// </summary>
        public static async Task<List<VehicleRoadWorthinessAttachment>> Put(VehicleRoadWorthinessAttachment item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);
            string columns = "";
            string whereClause = "";
            string value1 = "";
            string value2 = "";
            VehicleRoadWorthinessAttachment res;

            var itemOld = await VehicleRoadWorthinessAttachment(item);
            res = itemOld;
            itemOld = null;

            value1 = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            whereClause = whereClause + " AND [EntryID] = " + value1;

            value1 = Utils.valNull(item.VehicleRoadWorthinessFK.ToString(CultureInfo.InvariantCulture), true);
            value2 = Utils.valNull(res.VehicleRoadWorthinessFK.ToString(CultureInfo.InvariantCulture), true);
            // Both sides pass through the same valNull conversion, so the comparison is made on
            // the SQL text that would be written.
            if (value1 != value2) columns += ", [VehicleRoadWorthinessFK] = " + value1;

            value1 = Utils.valNull(item.Filename);
            value2 = Utils.valNull(res.Filename);
            if (value1 != value2) columns += ", [Filename] = " + value1;

            value1 = Utils.valNull(item.FileSize.ToString(), true);
            value2 = Utils.valNull(res.FileSize.ToString(), true);
            if (value1 != value2) columns += ", [FileSize] = " + value1;

            value1 = Utils.valNull(item.MimeType);
            value2 = Utils.valNull(res.MimeType);
            if (value1 != value2) columns += ", [MimeType] = " + value1;

            value1 = Utils.valNull(item.Notes);
            value2 = Utils.valNull(res.Notes);
            if (value1 != value2) columns += ", [Notes] = " + value1;

            value1 = Utils.valNull(item.AttachmentType.ToString(), true);
            value2 = Utils.valNull(res.AttachmentType.ToString(), true);
            if (value1 != value2) columns += ", [AttachmentType] = " + value1;

            // UpdatedBy and UpdatedOn are taken from the incoming item, so the caller decides who
            // changed the row and when.
            value1 = Utils.valNull(item.UpdatedBy.ToString(), true);
            value2 = Utils.valNull(res.UpdatedBy.ToString(), true);
            if (value1 != value2) columns += ", [UpdatedBy] = " + value1;

            value1 = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            value2 = Utils.valNull(Utils.ToDateString(res.UpdatedOn));
            if (value1 != value2) columns += ", [UpdatedOn] = " + value1;

            value1 = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            value2 = Utils.valNull(res.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (value1 != value2) columns += ", [IsDeleted] = " + value1;


            // When nothing differs, no SQL is sent and the method returns null rather than an
            // empty list, so callers must check for null.
            if (columns == "") return null;

            // Utils.K receives only the changed assignments and the condition "[EntryID] = <id>".
            var reader = await Utils.K("VehicleRoadWorthinessAttachment", columns.Substring(2), whereClause.Substring(5).Replace("AND", "WHERE"));
            return DTO.VehicleRoadWorthinessAttachment(reader);
        } //End of Put

        /// <summary>
        /// Deletes one attachment by EntryID through Utils.M and returns its integer result. The
        /// stored row is loaded first only for the checks in
        /// CRUD.VehicleRoadWorthinessAttachment(item); an exception there stops the delete.
        /// </summary>
        public static async Task<int> Delete(VehicleRoadWorthinessAttachment item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);
            string whereClause = "";
            string value = "";
            VehicleRoadWorthinessAttachment res;
            var itemOld = await VehicleRoadWorthinessAttachment(item);
            res = itemOld;
            itemOld = null;

            value = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(value)) value = "null";
            whereClause += " AND [EntryID] = " + value;


            return await Utils.M("VehicleRoadWorthinessAttachment", whereClause.Substring(5).Replace("AND", "WHERE"));
        } //End of Delete
    } //End of class
} //End of namespace
