/*
 * Reads ComplianceReporting rows and writes ComplianceReportAttachment rows. Each read builds SQL
 * text from Models.ComplianceReporting.ALL plus extra conditions, passes it to Utils.V, and turns
 * the returned SqlDataReader into a list through DTO.ComplianceReporting. INSERT, UPDATE and
 * DELETE each await BusinessLogic.ValidateBeforePost with their CrudAction first. They then build
 * separator-prefixed fragments, cut the leading separator off, and hand the result to Utils.I,
 * Utils.K or Utils.M. UPDATE and DELETE call SELECT_SINGLE before any write, so a missing row or a
 * differing SysRowVersion throws before write SQL is built.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Appends no condition, so the result is exactly what the text from
        /// Models.ComplianceReporting.ALL() selects.
        /// </summary>
        public async static Task<List<ComplianceReporting>> SELECT()
        {
            SqlDataReader reader = await Utils.V(Models.ComplianceReporting.ALL());
            return DTO.ComplianceReporting(reader);
        }
        public async static Task<List<ComplianceReporting>> ComplianceReporting(int id)
        {
            // The id is added after ALL() as an extra ' and ' condition, formatted with the
            // invariant culture so it is plain digits; id 42 appends ' and i.compliancereportpk =
            // 42'.
            SqlDataReader reader = await Utils.V(Models.ComplianceReporting.ALL() + " and i.compliancereportpk = " + id.ToString(CultureInfo.InvariantCulture));
            return DTO.ComplianceReporting(reader);
        }
        public async static Task<List<ComplianceReporting>> SELECT(string from_date, string to_date)
        {
            // Check the search params first.
            if (from_date.ToLower() != "null" && !int.TryParse(from_date, out int int_check))
            {
                // Reached when from_date is neither the text 'null' (in any case, since it is
                // lower-cased first) nor parseable as an int; 'abc' lands here, while '12345'
                // passes.
                throw new Exception("Must provide 'null' or a valid integer for 'from_date' (yyyyMMdd)");
            }
            // to_date gets the same check; the parsed value in int_check is never read, only
            // whether the parse succeeded.
            if (to_date.ToLower() != "null" && !int.TryParse(to_date, out int_check))
            {
                throw new Exception("Must provide 'null' or a valid integer for 'to_date' (yyyyMMdd)");
            }
            // Both bounds are strict and pasted in as given; with 100 and 200 the rows with
            // entrydate 100 or 200 themselves are left out.
            SqlDataReader reader = await Utils.V(Models.ComplianceReporting.ALL() + " and i.entrydate > " + from_date + " and i.entrydate < " + to_date);
            return DTO.ComplianceReporting(reader);
        }

        /// <summary>
        /// Search and the two int arguments go straight to ALL; nothing is checked here.
        /// </summary>
        public async static Task<List<ComplianceReporting>> SELECT(string search, int int_from, int int_to)
        {
            SqlDataReader reader = await Utils.V(Models.ComplianceReporting.ALL(search, int_from, int_to));
            return DTO.ComplianceReporting(reader);
        }
        /// <summary>
        /// Only from_date needs checking, because int_start, int_from and int_to are ints and
        /// cannot carry text.
        /// </summary>
        public async static Task<List<ComplianceReporting>> SELECT(string search, string from_date, int int_start, int int_from, int int_to)
        {
            // Check the search params first.
            if (from_date.ToLower() != "null" && !int.TryParse(from_date, out int _))
            {
                throw new Exception("Must provide 'null' or a valid integer for 'from_date' (yyyyMMdd)");
            }
            // Adds a strict lower bound on entrydate and an inclusive lower bound on i.pk; an
            // int_start of 50 keeps pk 50 and above.
            SqlDataReader reader = await Utils.V(Models.ComplianceReporting.ALL(search, int_from, int_to) + " and i.entrydate > " + from_date + " and i.pk >= " + int_start.ToString(CultureInfo.InvariantCulture));
            return DTO.ComplianceReporting(reader);
        }
        public async static Task<List<ComplianceReporting>> SELECT(string search, int int_from, int int_to, string filter)
        {
            // The filter is appended raw to the query, so IsFilterCondition must accept it;
            // otherwise the exception stops the call before Utils.V.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(Models.ComplianceReporting.ALL(search, int_from, int_to) + filter);
            return DTO.ComplianceReporting(reader);
        }
        /// <summary>
        /// Builds four strings from new_rec: fields names the columns, values holds the matching
        /// literals in the same order (they pair by position), updates holds 'column = value'
        /// pairs, and where is a key condition built from ComplianceReportFK and Filename only.
        /// </summary>
        public async static Task<List<ComplianceReportAttachment>> INSERT(ComplianceReportAttachment new_rec)
        {
            await BusinessLogic.ValidateBeforePost(new_rec, Utils.CrudAction.Create);
            string fields = "";
            string where = "";
            string post_value = "";
            string values = "";
            string updates = "";

            // Numeric columns pass true as the second valNull argument; text columns such as
            // Filename, MimeType and Notes leave it off.
            post_value = Utils.valNull(new_rec.ComplianceReportFK.ToString(CultureInfo.InvariantCulture), true);
            where += $" and [ComplianceReportFK] = {post_value}";
            values += $", {post_value}";
            fields += $", [ComplianceReportFK]";
            updates += $", [ComplianceReportFK] = {post_value}";

            post_value = Utils.valNull(new_rec.Filename);
            where += $" and [Filename] = {post_value}";
            values += $", {post_value}";
            fields += $", [Filename]";
            updates += $", [Filename] = {post_value}";

            post_value = Utils.valNull(new_rec.FileSize.ToString(), true);
            values += $", {post_value}";
            fields += $", [FileSize]";
            updates += $", [FileSize] = {post_value}";

            post_value = Utils.valNull(new_rec.MimeType);
            values += $", {post_value}";
            fields += $", [MimeType]";
            updates += $", [MimeType] = {post_value}";

            post_value = Utils.valNull(new_rec.Notes);
            values += $", {post_value}";
            fields += $", [Notes]";
            updates += $", [Notes] = {post_value}";

            post_value = Utils.valNull(new_rec.AttachmentType.ToString(), true);
            values += $", {post_value}";
            fields += $", [AttachmentType]";
            updates += $", [AttachmentType] = {post_value}";

            post_value = Utils.valNull(new_rec.CreatedBy.ToString(), true);
            values += $", {post_value}";
            fields += $", [CreatedBy]";
            updates += $", [CreatedBy] = {post_value}";

            post_value = Utils.valNull(Utils.ToDateString(new_rec.CreatedOn));
            values += $", {post_value}";
            fields += $", [CreatedOn]";
            updates += $", [CreatedOn] = {post_value}";

            // Every new row gets UpdatedBy and UpdatedOn as SQL null and IsDeleted 0, whatever
            // new_rec holds in those properties.
            post_value = @"null";
            values += $", {post_value}";
            fields += $", [UpdatedBy]";
            updates += $", [UpdatedBy] = {post_value}";

            post_value = @"null";
            values += $", {post_value}";
            fields += $", [UpdatedOn]";
            updates += $", [UpdatedOn] = {post_value}";

            post_value = @"0";
            values += $", {post_value}";
            fields += $", [IsDeleted]";
            updates += $", [IsDeleted] = {post_value}";



            // Each list starts with ', ', which Substring(2) drops, and where starts with ' and ',
            // which Substring(5) drops; any comma left in the key condition becomes a colon.
            // Example: fields ', [A], [B]' is passed as '[A], [B]'.
            SqlDataReader reader = await Utils.I("ComplianceReportAttachment",
                fields.Substring(2),            // Remove first comma and space.
                values.Substring(2),            // Remove first comma and space.
                updates.Substring(2),           // Remove first comma and space.
                where.Substring(5).Replace(@",", @":"));
            return DTO.ComplianceReportAttachment(reader);
        }
        /// <summary>
        /// Sends only the columns whose formatted value differs from the stored row; an unchanged
        /// field never appears in the SET list.
        /// </summary>
        public async static Task<List<ComplianceReportAttachment>> UPDATE(ComplianceReportAttachment new_rec)
        {
            await BusinessLogic.ValidateBeforePost(new_rec, Utils.CrudAction.Edit);
            string updates = "";
            string where = "";
            string pre_value = "";
            string post_value = "";

            // SELECT_SINGLE must run before the comparisons: it supplies old_rec, and it throws if
            // the row is gone or its SysRowVersion differs.
            ComplianceReportAttachment old_rec = await SELECT_SINGLE(new_rec);
            where += $" and [EntryID] = {Utils.valNull(new_rec.EntryID.ToString(CultureInfo.InvariantCulture), true)}";         // First create the WHERE clause
                                                                                     // (with parameters).

            pre_value = Utils.valNull(old_rec.ComplianceReportFK.ToString(CultureInfo.InvariantCulture), true);          // Validate Changes.
            post_value = Utils.valNull(new_rec.ComplianceReportFK.ToString(CultureInfo.InvariantCulture), true);
            // Old and new values pass through the same valNull formatting, so two values that
            // format the same count as unchanged.
            if (pre_value != post_value) updates += $", [ComplianceReportFK] = {post_value}";

            pre_value = Utils.valNull(old_rec.Filename);          // Validate Changes.
            post_value = Utils.valNull(new_rec.Filename);
            if (pre_value != post_value) updates += $", [Filename] = {post_value}";

            pre_value = Utils.valNull(old_rec.FileSize.ToString(), true);          // Validate Changes.
            post_value = Utils.valNull(new_rec.FileSize.ToString(), true);
            if (pre_value != post_value) updates += $", [FileSize] = {post_value}";

            pre_value = Utils.valNull(old_rec.MimeType);          // Validate Changes.
            post_value = Utils.valNull(new_rec.MimeType);
            if (pre_value != post_value) updates += $", [MimeType] = {post_value}";

            pre_value = Utils.valNull(old_rec.Notes);          // Validate Changes.
            post_value = Utils.valNull(new_rec.Notes);
            if (pre_value != post_value) updates += $", [Notes] = {post_value}";

            pre_value = Utils.valNull(old_rec.AttachmentType.ToString(), true);          // Validate Changes.
            post_value = Utils.valNull(new_rec.AttachmentType.ToString(), true);
            if (pre_value != post_value) updates += $", [AttachmentType] = {post_value}";

            // CreatedBy and CreatedOn are never compared, so UPDATE never changes them.
            pre_value = Utils.valNull(old_rec.UpdatedBy.ToString(), true);          // Validate Changes.
            post_value = Utils.valNull(new_rec.UpdatedBy.ToString(), true);
            if (pre_value != post_value) updates += $", [UpdatedBy] = {post_value}";

            pre_value = Utils.valNull(Utils.ToDateString(old_rec.UpdatedOn));          // Validate Changes.
            post_value = Utils.valNull(Utils.ToDateString(new_rec.UpdatedOn));
            if (pre_value != post_value) updates += $", [UpdatedOn] = {post_value}";

            pre_value = Utils.valNull(old_rec.IsDeleted.ToString(), true);          // Validate Changes.
            post_value = Utils.valNull(new_rec.IsDeleted.ToString(), true);
            if (pre_value != post_value) updates += $", [IsDeleted] = {post_value}";

            if (updates == "")
            {
                // With no changed column, no SQL is sent and the caller gets null rather than an
                // empty list.
                return null;
            }

            // updates cannot be empty here because of the check above, so Substring(2) is always
            // in range.
            SqlDataReader reader = await Utils.K(
                "ComplianceReportAttachment",
                updates.Substring(2),               // Remove first comma and space.
                where.Substring(5).Replace(@",", @":"));
            return DTO.ComplianceReportAttachment(reader);
        }
        /// <summary>
        /// Deletes by EntryID alone; the other fields of new_rec matter only to the validation and
        /// to the row-version check.
        /// </summary>
        public async static Task<int> DELETE(ComplianceReportAttachment new_rec)
        {
            await BusinessLogic.ValidateBeforePost(new_rec, Utils.CrudAction.Delete);
            string updates = "";
            string new_val = "";

            // Called for its checks: a missing row or a changed SysRowVersion throws before
            // Utils.M runs.
            ComplianceReportAttachment old_rec = await SELECT_SINGLE(new_rec);
            new_val = new_rec.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(new_val)) new_val = @"null";
            updates += $" and [EntryID] = {new_val}";           // First create the WHERE clause (with parameters).

            // For EntryID 7, ' and [EntryID] = 7' becomes '[EntryID] = 7' after Substring(5).
            return await Utils.M("ComplianceReportAttachment",
                updates.Substring(5).Replace(@",", @":"));
        }
    }

    public partial class CRUD
    {
        /// <summary>
        /// The stored ComplianceReportAttachment that item changes: it must still be there once, and unchanged since item was read
        /// (the row-version check of the other CRUD checks).
        /// </summary>
        private static async System.Threading.Tasks.Task<ComplianceReportAttachment> SELECT_SINGLE(ComplianceReportAttachment item)
        {
            System.Collections.Generic.List<ComplianceReportAttachment> rows = await CRUD.ComplianceReportAttachment(item.EntryID);
            // Any count but exactly one throws: null, no rows, or more than one row with the same
            // EntryID.
            if (rows == null || rows.Count != 1)
                throw new System.Exception(global::A.OTWB.B(1492669));
            ComplianceReportAttachment row = rows[0];
            if (row.SysRowVersion != item.SysRowVersion)
                throw new System.Exception(global::A.OTWB.B(1492740));
            return row;
        }
    }
}
